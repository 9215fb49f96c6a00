/*
 * Builds five objects that the container creates at most once each: a close-dialog display, two
 * A/B override containers, a close-prompt view model and a promotion-banner view model. Each
 * getter first returns its cached field if it is set. Otherwise it waits on a per-instance lock,
 * checks again, refuses to build once the container is disposed, gathers dependencies from other
 * getters, stores the result and then clears the lock field so later calls skip locking. A shared
 * resolution counter is raised for every build and every factory-delegate call, and lowered in
 * finally. Objects collected during a build are pushed to the container's disposal stack and
 * appended to its transient list; on failure they go to a dispose helper instead.
 */
#pragma warning disable 1591

namespace DeepL.DI
{
    /// <summary>
    /// Container class.
    /// </summary>
    internal sealed partial class Container
    {
        /// <summary>
        /// GetContainerInstanceDisplayCloseDialog_515\_0 method.
        /// </summary>
        /// <returns>An instance of type global::DeepL.Views.Close.DisplayCloseDialog.</returns>
        private global::DeepL.Views.Close.DisplayCloseDialog GetContainerInstanceDisplayCloseDialog_515_0()
        {
            // These two collections are created on every call, even when the cached instance is
            // returned just below. The list gathers transient disposables for this build and the
            // stack gathers scoped ones. Both are handed to the container's own disposal
            // collections on success, or to the exception helper on failure.
            var localStackResolutionTransientDisposable_17 = new global::System.Collections.Generic.List<global::System.Object>();
            var newDisposalStack_15 = new global::System.Collections.Concurrent.ConcurrentStack<global::System.Object>();
            // This is the lock-free fast path. Once the field holds an instance it is never
            // reassigned in this method, so a non-null read can be returned directly without
            // touching the lock.
            if (!ReferenceEquals(_containerInstanceFieldDisplayCloseDialog_1_496, null))
            {
                return _containerInstanceFieldDisplayCloseDialog_1_496;
            }

            // The lock field is copied to a local first, because a finished build sets the field
            // to default. The local keeps the Wait and Release calls in this invocation on the
            // same object, even if another thread clears the field in between.
            var containerInstanceLock_1_497 = _containerInstanceLock_1_497;
            // The null-conditional call makes this a no-op after the lock field has been cleared.
            // That only happens after the instance field has been assigned, so a caller reaching
            // here with a null lock will find the instance on the second check.
            containerInstanceLock_1_497?.Wait();
            try
            {
                // This second check, made under the lock, covers a thread that waited while
                // another thread finished the build. Returning here exits through the finally,
                // which releases the lock, but skips the lock-clearing line after it. This is
                // harmless because the builder already cleared the field.
                if (!ReferenceEquals(_containerInstanceFieldDisplayCloseDialog_1_496, null))
                {
                    return _containerInstanceFieldDisplayCloseDialog_1_496;
                }
                // The disposed check is made before the counter is raised, so a disposed container
                // throws ObjectDisposedException without counting a resolution. Because this throw
                // sits outside the inner try, the dispose helper is not involved.
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.Views.Close.DisplayCloseDialog\" instance anymore.");
                }

                // The inner try pairs the counter increment with the decrement in finally. Any
                // exception from building or registering the graph is routed through the dispose
                // helper, so objects collected so far are not left behind.
                try
                {
                    // The counter is shared by every build and factory call in the container. It
                    // is changed only with Interlocked, so concurrent resolutions on different
                    // threads keep an exact count.
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);

                    // ICloseDialogViewModel_505_0 of type global::System.Func<global::DeepL.ViewModels.Close.ICloseDialogViewModel>
                    global::System.Func<global::DeepL.ViewModels.Close.ICloseDialogViewModel> func_16 = () =>
                    {
                        // This delegate is handed to the dialog constructor and runs each time the
                        // dialog asks for a view model, not once. Each call gets its own fresh
                        // list and stack, so what one call collects is never mixed with another
                        // call's.
                        var localStackResolutionTransientDisposable_20 = new global::System.Collections.Generic.List<global::System.Object>();
                        var newDisposalStack_18 = new global::System.Collections.Concurrent.ConcurrentStack<global::System.Object>();
                        // This check runs at call time, not at container build time. A delegate
                        // stored by the dialog therefore throws ObjectDisposedException if it is
                        // invoked after the container is disposed.
                        if (Disposed_1_2)
                        {
                            throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.ViewModels.Close.ICloseDialogViewModel\" instance anymore.");
                        }

                        try
                        {
                            global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                            // The create method receives both collections so it can record
                            // anything disposable it builds. The delegate then transfers those
                            // records to the container below.
                            var returnValue_19 = CreateICloseDialogViewModel_639_2(newDisposalStack_18, localStackResolutionTransientDisposable_20);
                            // This is checked again after creation, because disposal may have
                            // started while the view model was being built. Throwing here sends
                            // the new objects through the catch to the dispose helper instead of
                            // registering them.
                            if (Disposed_1_2)
                            {
                                throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.ViewModels.Close.ICloseDialogViewModel\" instance anymore.");
                            }

                            // The whole per-call stack is pushed as one entry onto the container's
                            // disposal stack, so objects from this call stay grouped. The push
                            // does not depend on how many objects the stack holds.
                            _disposal_1_5.Push(newDisposalStack_18);
                            // The transient list is a shared list guarded by its own lock,
                            // separate from the per-instance lock. Release sits in finally so that
                            // a failing AddRange cannot leave later resolutions blocked.
                            transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                transientScopeDisposal_1_23.AddRange(localStackResolutionTransientDisposable_20);
                            }
                            finally
                            {
                                transientScopeDisposalLock_1_24.Release();
                            }
                            return returnValue_19;
                        }
                        catch (global::System.Exception exception_21)
                        {
                            // The helper is given the container, the original exception and both
                            // collections. Whatever it returns is thrown, so the caller sees the
                            // helper's exception rather than the original directly.
                            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception_21, newDisposalStack_18, localStackResolutionTransientDisposable_20);
                        }
                        finally
                        {
                            // The decrement runs whether creation succeeded or threw. The counter
                            // must return to its prior value after each call, for example 1 during
                            // the call and 0 after it.
                            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                            // The helper receives the disposed flag and the counter by reference,
                            // plus the release object, right after the decrement. It therefore
                            // sees the count with this call already removed.
                            global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    };

                    // newICloseDialogViewModel_506_0 of type global::System.Func<global::DeepL.ViewModels.Close.ICloseDialogViewModel, global::DeepL.Views.Close.CloseDialogView>
                    global::System.Func<global::DeepL.ViewModels.Close.ICloseDialogViewModel, global::DeepL.Views.Close.CloseDialogView> func_17 = (iCloseDialogViewModel_594_0) =>
                    {
                        // This second delegate takes the view model as an argument rather than
                        // resolving one. The dialog can pass in a view model from the first
                        // delegate and get a view bound to it, again with fresh collections per
                        // call.
                        var localStackResolutionTransientDisposable_23 = new global::System.Collections.Generic.List<global::System.Object>();
                        var newDisposalStack_22 = new global::System.Collections.Concurrent.ConcurrentStack<global::System.Object>();
                        if (Disposed_1_2)
                        {
                            throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.Views.Close.CloseDialogView\" instance anymore.");
                        }

                        try
                        {
                            global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                            // The caller's view model is passed straight into the create method,
                            // together with this call's stack and list. The view is built around
                            // exactly the instance the caller supplied.
                            var returnValue_24 = CreateCloseDialogView_640_3(iCloseDialogViewModel_594_0, newDisposalStack_22, localStackResolutionTransientDisposable_23);
                            if (Disposed_1_2)
                            {
                                throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.Views.Close.CloseDialogView\" instance anymore.");
                            }

                            // As in the view-model delegate, this call's stack is pushed as a
                            // single entry. Its transients are copied into the shared list under
                            // the transient lock, so every view created through the delegate is
                            // tracked by the container.
                            _disposal_1_5.Push(newDisposalStack_22);
                            transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                transientScopeDisposal_1_23.AddRange(localStackResolutionTransientDisposable_23);
                            }
                            finally
                            {
                                transientScopeDisposalLock_1_24.Release();
                            }
                            return returnValue_24;
                        }
                        catch (global::System.Exception exception_25)
                        {
                            // A failure while building the view disposes only what this call
                            // collected. The dialog instance and earlier views remain as they
                            // were.
                            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception_25, newDisposalStack_22, localStackResolutionTransientDisposable_23);
                        }
                        finally
                        {
                            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                            // This is the same release step as in the other finally blocks. It
                            // runs for every delegate call, not only for the outer build.
                            global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    };

                    // Object Graph
                    // -> container.GetContainerInstanceCurrentActiveWindow_121_0()
                    var currentActiveWindow_508_0 = GetContainerInstanceCurrentActiveWindow_121_0();

                    // New Instance
                    var returnValue_14 = new global::DeepL.Views.Close.DisplayCloseDialog(func_16, func_17, currentActiveWindow_508_0);
                    // The disposed flag is re-checked after the dialog is constructed. A disposal
                    // that began during construction then causes an exception, and the instance
                    // field stays null.
                    if (Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.Views.Close.DisplayCloseDialog\" instance anymore.");
                    }

                    // The outer build's stack is registered even though nothing was pushed onto it
                    // in this method. The container's disposal stack therefore gains one entry per
                    // successful build.
                    _disposal_1_5.Push(newDisposalStack_15);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        // This copies the build's transients into the shared list while holding
                        // the transient lock. The copy is a range add, so an empty list adds
                        // nothing.
                        transientScopeDisposal_1_23.AddRange(localStackResolutionTransientDisposable_17);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    // The field is assigned only after registration succeeds. A failed build
                    // leaves it null, so the next call tries again under the lock.
                    _containerInstanceFieldDisplayCloseDialog_1_496 = returnValue_14;
                }
                catch (global::System.Exception exception_19)
                {
                    // Exceptions from the dependency getter, the constructor or the registration
                    // steps all reach this catch. They are replaced by whatever the dispose helper
                    // returns.
                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception_19, newDisposalStack_15, localStackResolutionTransientDisposable_17);
                }
                finally
                {
                    // The decrement in finally balances the increment at the top of the inner try
                    // on both success and failure paths.
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                // The local copy is released, not the field, so the same object that was waited on
                // is the one released. When the local is null, nothing is released.
                containerInstanceLock_1_497?.Release();
            }
            // Clearing the lock field makes later callers that miss the fast path skip waiting.
            // This line is reached only after a successful build, because every other path returns
            // early or throws.
            _containerInstanceLock_1_497 = default;
            // On success this returns the instance just stored. It is also the value every later
            // fast-path read will return.
            return _containerInstanceFieldDisplayCloseDialog_1_496;
        }

        /// <summary>
        /// GetContainerInstanceAbFlagSystemOverwriteContainer_520\_0 method.
        /// </summary>
        /// <returns>An instance of type global::DeepL.Models.ABExperimentation.AbFlagSystemOverwriteContainer.</returns>
        private global::DeepL.Models.ABExperimentation.AbFlagSystemOverwriteContainer GetContainerInstanceAbFlagSystemOverwriteContainer_520_0()
        {
            // This method follows the same build-once pattern as the dialog getter. Here the
            // dependency is a repository wrapped in a persistence object, rather than factory
            // delegates for views.
            var localStackResolutionTransientDisposable_29 = new global::System.Collections.Generic.List<global::System.Object>();
            var newDisposalStack_27 = new global::System.Collections.Concurrent.ConcurrentStack<global::System.Object>();
            // The fast path returns the stored override container without locking once it has been
            // built.
            if (!ReferenceEquals(_containerInstanceFieldAbFlagSystemOverwriteContainer_1_498, null))
            {
                return _containerInstanceFieldAbFlagSystemOverwriteContainer_1_498;
            }

            // Each cached type has its own lock field, so building this container does not wait on
            // builds of the other types in this part of the class.
            var containerInstanceLock_1_499 = _containerInstanceLock_1_499;
            containerInstanceLock_1_499?.Wait();
            try
            {
                if (!ReferenceEquals(_containerInstanceFieldAbFlagSystemOverwriteContainer_1_498, null))
                {
                    return _containerInstanceFieldAbFlagSystemOverwriteContainer_1_498;
                }
                // The disposed check is made under the lock, before any dependency is resolved, so
                // nothing is requested from other getters once the container is disposed.
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.Models.ABExperimentation.AbFlagSystemOverwriteContainer\" instance anymore.");
                }

                try
                {
                    // The increment is made before the repository getter runs. That getter may
                    // itself raise and lower the same counter, so the count includes nested
                    // resolutions.
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);

                    // Object Graph
                    // -> container.GetContainerInstanceAbExperimentationOverridesRepository_641_0()
                    var abExperimentationOverridesRepository_523_0 = GetContainerInstanceAbExperimentationOverridesRepository_641_0();

                    // ctor: IAbExperimentOverwrite_524_0
                    // of type global::System.Func<global::System.String, global::System.Int32, global::DeepL.Utilities.ABExperimentation.AbVariant, global::DeepL.Models.ABExperimentation.IAbExperimentOverwrite>
                    global::System.Func<global::System.String, global::System.Int32, global::DeepL.Utilities.ABExperimentation.AbVariant, global::DeepL.Models.ABExperimentation.IAbExperimentOverwrite> func_31 = (string_642_0, int32_642_1, abVariant_642_1) =>
                    {
                        // This three-argument factory lets the persistence object create override
                        // entries on demand from a string, an int and a variant. Each call builds
                        // and registers a new instance.
                        var localStackResolutionTransientDisposable_35 = new global::System.Collections.Generic.List<global::System.Object>();
                        var newDisposalStack_33 = new global::System.Collections.Concurrent.ConcurrentStack<global::System.Object>();
                        if (Disposed_1_2)
                        {
                            throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.Models.ABExperimentation.IAbExperimentOverwrite\" instance anymore.");
                        }

                        try
                        {
                            global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                            // The three caller arguments are passed unchanged to the create
                            // method, followed by this call's own stack and list.
                            var returnValue_34 = CreateIAbExperimentOverwrite_666_5(string_642_0, int32_642_1, abVariant_642_1, newDisposalStack_33, localStackResolutionTransientDisposable_35);
                            if (Disposed_1_2)
                            {
                                throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.Models.ABExperimentation.IAbExperimentOverwrite\" instance anymore.");
                            }

                            // A successful factory call registers its collections with the
                            // container before returning. This happens no matter how long the
                            // persistence object keeps the created entry.
                            _disposal_1_5.Push(newDisposalStack_33);
                            transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                transientScopeDisposal_1_23.AddRange(localStackResolutionTransientDisposable_35);
                            }
                            finally
                            {
                                transientScopeDisposalLock_1_24.Release();
                            }
                            return returnValue_34;
                        }
                        catch (global::System.Exception exception_36)
                        {
                            // If creating an override entry fails, only that call's collected
                            // objects go to the dispose helper, together with its exception.
                            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception_36, newDisposalStack_33, localStackResolutionTransientDisposable_35);
                        }
                        finally
                        {
                            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                            global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    };

                    // A new persistence object is created for this container. It is built from the
                    // repository and the factory and is not cached on its own; only the override
                    // container holding it is cached.
                    var abExperimentationOverwritePersistence_525_1 = new global::DeepL.Persistence.ABExperimentation.AbExperimentationOverwritePersistence(abExperimentationOverridesRepository_523_0, func_31);

                    // New Instance
                    var returnValue_30 = new global::DeepL.Models.ABExperimentation.AbFlagSystemOverwriteContainer(abExperimentationOverwritePersistence_525_1);
                    // The flag is checked after construction so that an override container
                    // finished during disposal is not registered or cached.
                    if (Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.Models.ABExperimentation.AbFlagSystemOverwriteContainer\" instance anymore.");
                    }

                    // The build stack is registered even though it holds nothing from this method.
                    // The transients are then moved into the shared list under its lock.
                    _disposal_1_5.Push(newDisposalStack_27);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(localStackResolutionTransientDisposable_29);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    // This is stored last, so a concurrent fast-path reader sees either null or a
                    // fully registered instance.
                    _containerInstanceFieldAbFlagSystemOverwriteContainer_1_498 = returnValue_30;
                }
                catch (global::System.Exception exception_32)
                {
                    // A failed build leaves the field null and the lock field still set, so a
                    // later call retries the whole build under the lock.
                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception_32, newDisposalStack_27, localStackResolutionTransientDisposable_29);
                }
                finally
                {
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                // The lock is released in finally, so an exception from the build cannot leave
                // other callers waiting forever.
                containerInstanceLock_1_499?.Release();
            }
            // The lock is cleared only on success, after which the fast path alone serves callers.
            _containerInstanceLock_1_499 = default;
            return _containerInstanceFieldAbFlagSystemOverwriteContainer_1_498;
        }

        /// <summary>
        /// GetContainerInstanceUiTestAbFlagSystemOverrideContainer_521\_0 method.
        /// </summary>
        /// <returns>An instance of type global::DeepL.Models.ABExperimentation.UiTestAbFlagSystemOverrideContainer.</returns>
        private global::DeepL.Models.ABExperimentation.UiTestAbFlagSystemOverrideContainer GetContainerInstanceUiTestAbFlagSystemOverrideContainer_521_0()
        {
            // This mirrors the previous getter but produces the UI-test override type. It has its
            // own instance field, lock field, persistence object and factory delegate.
            var localStackResolutionTransientDisposable_41 = new global::System.Collections.Generic.List<global::System.Object>();
            var newDisposalStack_39 = new global::System.Collections.Concurrent.ConcurrentStack<global::System.Object>();
            // The fast path returns the already-built UI-test container.
            if (!ReferenceEquals(_containerInstanceFieldUiTestAbFlagSystemOverrideContainer_1_500, null))
            {
                return _containerInstanceFieldUiTestAbFlagSystemOverrideContainer_1_500;
            }

            var containerInstanceLock_1_501 = _containerInstanceLock_1_501;
            containerInstanceLock_1_501?.Wait();
            try
            {
                // Under the lock the field is checked again, in case a thread that held the lock
                // before this one already built it.
                if (!ReferenceEquals(_containerInstanceFieldUiTestAbFlagSystemOverrideContainer_1_500, null))
                {
                    return _containerInstanceFieldUiTestAbFlagSystemOverrideContainer_1_500;
                }
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.Models.ABExperimentation.UiTestAbFlagSystemOverrideContainer\" instance anymore.");
                }

                try
                {
                    // The counter is raised here for the duration of this build, including the
                    // nested repository lookup that follows.
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);

                    // Object Graph
                    // -> container.GetContainerInstanceAbExperimentationOverridesRepository_641_0()
                    var abExperimentationOverridesRepository_526_0 = GetContainerInstanceAbExperimentationOverridesRepository_641_0();

                    // ctor: IAbExperimentOverwrite_527_0
                    // of type global::System.Func<global::System.String, global::System.Int32, global::DeepL.Utilities.ABExperimentation.AbVariant, global::DeepL.Models.ABExperimentation.IAbExperimentOverwrite>
                    global::System.Func<global::System.String, global::System.Int32, global::DeepL.Utilities.ABExperimentation.AbVariant, global::DeepL.Models.ABExperimentation.IAbExperimentOverwrite> func_43 = (string_643_0, int32_643_1, abVariant_643_1) =>
                    {
                        var localStackResolutionTransientDisposable_47 = new global::System.Collections.Generic.List<global::System.Object>();
                        var newDisposalStack_45 = new global::System.Collections.Concurrent.ConcurrentStack<global::System.Object>();
                        if (Disposed_1_2)
                        {
                            throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.Models.ABExperimentation.IAbExperimentOverwrite\" instance anymore.");
                        }

                        try
                        {
                            global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                            // This uses the same create method and argument order as the factory
                            // in the previous getter. Both containers' persistence objects
                            // therefore produce the same kind of entry.
                            var returnValue_46 = CreateIAbExperimentOverwrite_666_5(string_643_0, int32_643_1, abVariant_643_1, newDisposalStack_45, localStackResolutionTransientDisposable_47);
                            if (Disposed_1_2)
                            {
                                throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.Models.ABExperimentation.IAbExperimentOverwrite\" instance anymore.");
                            }

                            _disposal_1_5.Push(newDisposalStack_45);
                            transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                transientScopeDisposal_1_23.AddRange(localStackResolutionTransientDisposable_47);
                            }
                            finally
                            {
                                transientScopeDisposalLock_1_24.Release();
                            }
                            return returnValue_46;
                        }
                        catch (global::System.Exception exception_48)
                        {
                            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception_48, newDisposalStack_45, localStackResolutionTransientDisposable_47);
                        }
                        finally
                        {
                            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                            global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    };

                    // This persistence object is separate from the one built for the other
                    // override container. Both get their repository through the same getter.
                    var abExperimentationOverwritePersistence_528_1 = new global::DeepL.Persistence.ABExperimentation.AbExperimentationOverwritePersistence(abExperimentationOverridesRepository_526_0, func_43);

                    // New Instance
                    var returnValue_42 = new global::DeepL.Models.ABExperimentation.UiTestAbFlagSystemOverrideContainer(abExperimentationOverwritePersistence_528_1);
                    // A disposal that started during construction is caught here, before the
                    // instance is registered or cached.
                    if (Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.Models.ABExperimentation.UiTestAbFlagSystemOverrideContainer\" instance anymore.");
                    }

                    // This registers the build's stack and transients with the container, using
                    // the same two-step order as the other getters.
                    _disposal_1_5.Push(newDisposalStack_39);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(localStackResolutionTransientDisposable_41);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    // Assigning the field publishes the instance to the fast path.
                    _containerInstanceFieldUiTestAbFlagSystemOverrideContainer_1_500 = returnValue_42;
                }
                catch (global::System.Exception exception_44)
                {
                    // Failures are passed with this build's collections to the dispose helper, and
                    // its result is thrown.
                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception_44, newDisposalStack_39, localStackResolutionTransientDisposable_41);
                }
                finally
                {
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_501?.Release();
            }
            // Clearing the lock field after success lets later calls skip waiting entirely.
            _containerInstanceLock_1_501 = default;
            return _containerInstanceFieldUiTestAbFlagSystemOverrideContainer_1_500;
        }

        /// <summary>
        /// GetContainerInstanceClosePromptViewModel_524\_0 method.
        /// </summary>
        /// <returns>An instance of type global::DeepL.ViewModels.B2B.BlockUsage.ClosePromptViewModel.</returns>
        private global::DeepL.ViewModels.B2B.BlockUsage.ClosePromptViewModel GetContainerInstanceClosePromptViewModel_524_0()
        {
            // This builds the close-prompt view model from three dependencies fetched from other
            // getters. It uses no factory delegates.
            var localStackResolutionTransientDisposable_53 = new global::System.Collections.Generic.List<global::System.Object>();
            var newDisposalStack_51 = new global::System.Collections.Concurrent.ConcurrentStack<global::System.Object>();
            // Once built, the view model is returned from the field without taking the lock.
            if (!ReferenceEquals(_containerInstanceFieldClosePromptViewModel_1_502, null))
            {
                return _containerInstanceFieldClosePromptViewModel_1_502;
            }

            var containerInstanceLock_1_503 = _containerInstanceLock_1_503;
            containerInstanceLock_1_503?.Wait();
            try
            {
                if (!ReferenceEquals(_containerInstanceFieldClosePromptViewModel_1_502, null))
                {
                    return _containerInstanceFieldClosePromptViewModel_1_502;
                }
                // The disposed check comes after the second null check. A container disposed after
                // a successful build still returns the cached instance, but refuses to build a new
                // one.
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.ViewModels.B2B.BlockUsage.ClosePromptViewModel\" instance anymore.");
                }

                try
                {
                    // The three getter calls run in order while the counter is raised, and any of
                    // them may throw into the catch below.
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);

                    // Object Graph
                    // -> container.GetContainerInstanceCurrentTextsViewModel_40_0()
                    var currentTextsViewModel_530_0 = GetContainerInstanceCurrentTextsViewModel_40_0();

                    // -> container.GetContainerInstanceEventAggregator_61_0()
                    var eventAggregator_532_0 = GetContainerInstanceEventAggregator_61_0();

                    // -> container.GetContainerInstanceApp_26_0()
                    var app_538_0 = GetContainerInstanceApp_26_0();

                    // New Instance
                    var returnValue_52 = new global::DeepL.ViewModels.B2B.BlockUsage.ClosePromptViewModel(currentTextsViewModel_530_0, eventAggregator_532_0, app_538_0);
                    // The flag is checked after construction, before registration, as in every
                    // getter here.
                    if (Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.ViewModels.B2B.BlockUsage.ClosePromptViewModel\" instance anymore.");
                    }

                    // The stack pushed here is empty in this method, since the view model itself
                    // is not added to it.
                    _disposal_1_5.Push(newDisposalStack_51);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(localStackResolutionTransientDisposable_53);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    // The field is assigned only after the transient list has been updated.
                    _containerInstanceFieldClosePromptViewModel_1_502 = returnValue_52;
                }
                catch (global::System.Exception exception_54)
                {
                    // This catch covers the three getter calls, the constructor and registration.
                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception_54, newDisposalStack_51, localStackResolutionTransientDisposable_53);
                }
                finally
                {
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_503?.Release();
            }
            // The lock field is cleared once the field is set, switching later calls to the fast
            // path.
            _containerInstanceLock_1_503 = default;
            return _containerInstanceFieldClosePromptViewModel_1_502;
        }

        /// <summary>
        /// GetContainerInstanceTextTranslatorPromotionBannerViewModel_539\_0 method.
        /// </summary>
        /// <returns>An instance of type global::DeepL.ViewModels.Translator.Browser.TextTranslatorPromotionBannerViewModel.</returns>
        private global::DeepL.ViewModels.Translator.Browser.TextTranslatorPromotionBannerViewModel GetContainerInstanceTextTranslatorPromotionBannerViewModel_539_0()
        {
            // This builds the promotion-banner view model from seven resolved dependencies plus
            // one wrapper constructed here. It is the only getter in this part of the class that
            // adds its product to its own disposal stack.
            var localStackResolutionTransientDisposable_59 = new global::System.Collections.Generic.List<global::System.Object>();
            var newDisposalStack_57 = new global::System.Collections.Concurrent.ConcurrentStack<global::System.Object>();
            // This returns the cached banner view model when it has already been built.
            if (!ReferenceEquals(_containerInstanceFieldTextTranslatorPromotionBannerViewModel_1_504, null))
            {
                return _containerInstanceFieldTextTranslatorPromotionBannerViewModel_1_504;
            }

            var containerInstanceLock_1_505 = _containerInstanceLock_1_505;
            containerInstanceLock_1_505?.Wait();
            try
            {
                if (!ReferenceEquals(_containerInstanceFieldTextTranslatorPromotionBannerViewModel_1_504, null))
                {
                    return _containerInstanceFieldTextTranslatorPromotionBannerViewModel_1_504;
                }
                // This refuses to start building once the container is disposed, before any of the
                // seven getters are called.
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.ViewModels.Translator.Browser.TextTranslatorPromotionBannerViewModel\" instance anymore.");
                }

                try
                {
                    // The count stays raised while all dependency getters and the constructor run.
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);

                    // Object Graph
                    // -> container.GetContainerInstanceCurrentTextsViewModel_40_0()
                    var currentTextsViewModel_541_0 = GetContainerInstanceCurrentTextsViewModel_40_0();

                    // -> container.GetContainerInstanceCurrentUserFeatures_64_0()
                    var currentUserFeatures_544_0 = GetContainerInstanceCurrentUserFeatures_64_0();

                    // -> container.GetContainerInstanceCurrentIdentity_76_0()
                    var currentIdentity_546_0 = GetContainerInstanceCurrentIdentity_76_0();

                    // -> container.GetContainerInstanceDispatcherSchedulerOwner_49_0()
                    var dispatcherSchedulerOwner_548_0 = GetContainerInstanceDispatcherSchedulerOwner_49_0();

                    // -> container.GetContainerInstanceOptionsRepository_107_0()
                    var optionsRepository_113_0 = GetContainerInstanceOptionsRepository_107_0();

                    // The options repository is used through its repository interface, to match
                    // the constructor parameter of the wrapper on the next line.
                    global::DeepL.Persistence.IRepository<global::DeepL.Persistence.Option.Entities.Options> persistence_IRepository_550_0 = optionsRepository_113_0;
                    // A new dialog-configuration handler is created around the repository for each
                    // build. Because the banner is built once, in practice one handler is created
                    // per container.
                    global::DeepL.Models.OptionsHandling.IDialogConfigurationHandling dialogConfigurationOptionsRepository_112_1 = new global::DeepL.Persistence.Option.Handling.DialogConfigurationConfigurationHandling(persistence_IRepository_550_0);

                    // -> container.GetContainerInstanceDisplayExternalSites_134_0()
                    var displayExternalSites_551_0 = GetContainerInstanceDisplayExternalSites_134_0();

                    // -> container.GetContainerInstanceDateTimeOffsetSource_114_0()
                    var dateTimeOffsetSource_553_0 = GetContainerInstanceDateTimeOffsetSource_114_0();

                    // -> container.GetContainerInstanceEventAggregator_61_0()
                    var eventAggregator_555_0 = GetContainerInstanceEventAggregator_61_0();

                    // New Instance
                    var returnValue_58 = new global::DeepL.ViewModels.Translator.Browser.TextTranslatorPromotionBannerViewModel(
                        currentTextsViewModel_541_0,
                        currentUserFeatures_544_0,
                        currentIdentity_546_0,
                        dispatcherSchedulerOwner_548_0,
                        dialogConfigurationOptionsRepository_112_1,
                        displayExternalSites_551_0,
                        dateTimeOffsetSource_553_0,
                        eventAggregator_555_0);
                    // The banner instance is pushed onto this build's stack, so it travels with
                    // the stack into the container's disposal stack on success. On failure it goes
                    // to the dispose helper with the stack.
                    newDisposalStack_57.Push(returnValue_58);
                    // If the container was disposed during construction, the exception carries the
                    // stack that already holds the new banner into the catch.
                    if (Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.ViewModels.Translator.Browser.TextTranslatorPromotionBannerViewModel\" instance anymore.");
                    }

                    // The stack is registered only after the disposed check passes. The banner is
                    // then tracked by the container, and its stack is one entry in the container's
                    // disposal stack.
                    _disposal_1_5.Push(newDisposalStack_57);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        // The transients are moved into the shared list while holding the
                        // transient lock.
                        transientScopeDisposal_1_23.AddRange(localStackResolutionTransientDisposable_59);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    // The banner is cached only after both registrations succeed.
                    _containerInstanceFieldTextTranslatorPromotionBannerViewModel_1_504 = returnValue_58;
                }
                catch (global::System.Exception exception_60)
                {
                    // Any failure here hands the stack, which may already contain the banner, and
                    // the transient list to the dispose helper.
                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception_60, newDisposalStack_57, localStackResolutionTransientDisposable_59);
                }
                finally
                {
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                // The lock taken at the start of this getter is released on every path out of the
                // try, including early returns and exceptions.
                containerInstanceLock_1_505?.Release();
            }
            // After success the lock field is cleared, so later callers never wait on it.
            _containerInstanceLock_1_505 = default;
            // This returns the cached banner view model for this container.
            return _containerInstanceFieldTextTranslatorPromotionBannerViewModel_1_504;
        }
    }
}

#pragma warning restore 1591
