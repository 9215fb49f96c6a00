/*
 * Resolves four kinds of object as one-per-scope instances inside the default transient scope of
 * the container. Each GetScopeInstance method returns its cached field if set; otherwise it takes
 * a per-type lock, checks the field again, builds the object from container-level instances and
 * any argument, and stores it. Each build records its disposables in two places: the per-run stack
 * goes onto the scope's own disposal stack, and the extra list goes into the container-wide
 * transient list under the container's lock. The disposed flag is checked before and after each
 * build, and a resolution counter spans it. The three logger methods share one field and one lock.
 */
#pragma warning disable
#nullable enable
namespace DeepL.DI
{
    sealed partial class Container : global::MrMeeseeks.DIE.IDisposableRange_0_9, global::DeepL.DI.Container.ITransientScope_1_27, global::System.IAsyncDisposable, global::System.IDisposable
    {
        sealed partial class DIE_DefaultTransientScope : global::MrMeeseeks.DIE.IDisposableRange_0_9, global::DeepL.DI.Container.ITransientScope_1_27, global::System.IAsyncDisposable, global::System.IDisposable
        {
            /// <summary>
            /// Returns the scope's single keyboard-shortcuts page view model and builds it on first
            /// use. The argument reaches only the multi-enumerable construction, so its value
            /// matters only on the call that actually builds the instance. Later calls return the
            /// cached object whatever argument they pass.
            /// </summary>
            private global::DeepL.ViewModels.Preferences.KeyboardShortcuts.KeyboardShortcutsPreferencesPageViewModel GetScopeInstanceKeyboardShortcutsPreferencesPageViewModel_682_1(global::DeepL.ViewModels.Preferences.IPreferencesViewModel iPreferencesViewModel_682_0)
            {
                // Holds transient-scope objects that helper calls add during this run. On success
                // they move to the container-wide list. On failure they go to the exception helper
                // with the per-run stack.
                var transientScopeToDisposeEnumerable_214_1 = new global::System.Collections.Generic.List<object>();
                // Holds the objects created during this run. On success the whole stack is pushed
                // onto the scope's disposal stack. On failure it is handed to the exception
                // helper.
                var stackForCurrentResolveRun_214_4 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                // Fast path without the lock. The field is written only once, inside the lock,
                // after all bookkeeping for the build is done.
                if (!!(this._scopeInstanceFieldKeyboardShortcutsPreferencesPageViewModel_214_41 != null))
                {
                    return this._scopeInstanceFieldKeyboardShortcutsPreferencesPageViewModel_214_41;
                }
                // The lock is copied to a local because the field is set to null after a
                // successful build. Release is then called on the same object that Wait was called
                // on.
                var scopeInstanceLock_214_42 = this._scopeInstanceLock_214_42;
                // Once the lock field is null, callers skip locking. They find the instance on the
                // fast path anyway.
                scopeInstanceLock_214_42?.Wait();
                try
                {
                    // A thread that waited while another thread built the instance returns that
                    // instance here instead of building a second one.
                    if (!!(this._scopeInstanceFieldKeyboardShortcutsPreferencesPageViewModel_214_41 != null))
                    {
                        return this._scopeInstanceFieldKeyboardShortcutsPreferencesPageViewModel_214_41;
                    }
                    // Refuses to start a build once the scope is disposed.
                    if (!(!this.Disposed_214_2))
                    {
                        throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Preferences.KeyboardShortcuts.KeyboardShortcutsPreferencesPageViewModel\" instance anymore.");
                    }
                    try
                    {
                        // Counts resolutions in flight for the whole build. The finally block
                        // below decrements it whether the build succeeds or throws.
                        global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_214_6);
                        var currentTextsViewModel_704_1 = this.Container_214_8.GetContainerInstanceCurrentTextsViewModel_40_0();
                        var dispatcherSchedulerOwner_815_1 = this.Container_214_8.GetContainerInstanceDispatcherSchedulerOwner_49_0();
                        var multiEnumerableConstruction_749_3 = this.CreateMultiIEnumerable_749_3(iPreferencesViewModel_682_0, stackForCurrentResolveRun_214_4, transientScopeToDisposeEnumerable_214_1);
                        var currentUserFeatures_48_0 = this.Container_214_8.GetContainerInstanceCurrentUserFeatures_64_0();
                        // The container instances are cast to the interfaces the constructor
                        // expects.
                        var resolveInstance_214_9 = new global::DeepL.ViewModels.Preferences.KeyboardShortcuts.KeyboardShortcutsPreferencesPageViewModel((MrMeeseeks.ResXToViewModelGenerator.ICurrentTextsViewModel)currentTextsViewModel_704_1, (global::DeepL.Utilities.Scheduling.IHaveMainScheduler)dispatcherSchedulerOwner_815_1, multiEnumerableConstruction_749_3, (global::DeepL.Models.Oidc.Api.ICurrentUserFeatures)currentUserFeatures_48_0);
                        // Pushed before the second disposed check, so a failure after this point
                        // passes the new instance to the exception helper.
                        stackForCurrentResolveRun_214_4.Push(resolveInstance_214_9);
                        // The scope may have been disposed while the constructor ran. Throwing
                        // here routes to the catch block, so the instance is never stored in the
                        // field.
                        if (!!this.Disposed_214_2)
                        {
                            throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Preferences.KeyboardShortcuts.KeyboardShortcutsPreferencesPageViewModel\" instance anymore.");
                        }
                        // Reached only after the second disposed check, so the scope's disposal
                        // stack gains only per-run stacks from builds that got this far.
                        this._disposal_214_5.Push(stackForCurrentResolveRun_214_4);
                        // The container-wide list is shared by every scope, so it is changed only
                        // while the container's own lock is held. Release sits in finally so an
                        // exception from AddRange cannot leave that lock taken.
                        this.Container_214_8.transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            this.Container_214_8.transientScopeDisposal_1_23.AddRange(transientScopeToDisposeEnumerable_214_1);
                        }
                        finally
                        {
                            this.Container_214_8.transientScopeDisposalLock_1_24.Release();
                        }

                        // Stored last, so a fast-path reader never sees the instance before its
                        // disposables are registered.
                        this._scopeInstanceFieldKeyboardShortcutsPreferencesPageViewModel_214_41 = resolveInstance_214_9;
                    }
                    catch (global::System.Exception mrMeeseeksDIEException)
                    {
                        // The helper receives the scope, the exception and both collections of
                        // objects built so far. Whatever it returns is thrown.
                        throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, mrMeeseeksDIEException, stackForCurrentResolveRun_214_4, transientScopeToDisposeEnumerable_214_1);
                    }
                    finally
                    {
                        // Decremented in finally so the counter stays balanced on both success and
                        // failure. The disposed flag, the counter and the release object are then
                        // passed to the helper.
                        global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_214_6);
                        global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                    }
                }
                finally
                {
                    // Released even when the build throws. The field is still null then, so the
                    // next waiter runs its own build attempt.
                    scopeInstanceLock_214_42?.Release();
                }

                // Reached only on the path where this thread built and stored the instance.
                // Nulling the lock makes every later call lock-free.
                this._scopeInstanceLock_214_42 = null;
                return this._scopeInstanceFieldKeyboardShortcutsPreferencesPageViewModel_214_41;
            }

            /// <summary>
            /// Returns the scope's single developer preferences page view model. The argument is
            /// not used anywhere in the body, and nothing in this build fills the transient list.
            /// </summary>
            private global::DeepL.ViewModels.Preferences.Developer.DeveloperPreferencesPageViewModel GetScopeInstanceDeveloperPreferencesPageViewModel_684_1(global::DeepL.ViewModels.Preferences.IPreferencesViewModel iPreferencesViewModel_684_0)
            {
                var transientScopeToDisposeEnumerable_214_1 = new global::System.Collections.Generic.List<object>();
                var stackForCurrentResolveRun_214_4 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                if (!!(this._scopeInstanceFieldDeveloperPreferencesPageViewModel_214_43 != null))
                {
                    return this._scopeInstanceFieldDeveloperPreferencesPageViewModel_214_43;
                }
                var scopeInstanceLock_214_44 = this._scopeInstanceLock_214_44;
                scopeInstanceLock_214_44?.Wait();
                try
                {
                    if (!!(this._scopeInstanceFieldDeveloperPreferencesPageViewModel_214_43 != null))
                    {
                        return this._scopeInstanceFieldDeveloperPreferencesPageViewModel_214_43;
                    }
                    if (!(!this.Disposed_214_2))
                    {
                        throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Preferences.Developer.DeveloperPreferencesPageViewModel\" instance anymore.");
                    }
                    try
                    {
                        global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_214_6);
                        var appSpecificPaths_48_0 = this.Container_214_8.GetContainerInstanceAppSpecificPaths_87_0();
                        // Created with new on each build rather than fetched from the container.
                        // The field cache still means one such object per scope.
                        var hiddenMenuAvailable_704_1 = new global::DeepL.ViewModels.HiddenMenu.Display.HiddenMenuAvailable((global::DeepL.Models.App.IAppSpecificPaths)appSpecificPaths_48_0);
                        // Like the two fetches below, this comes from the container, so every
                        // scope receives the same container instance.
                        var displayHiddenMenu_815_1 = this.Container_214_8.GetContainerInstanceDisplayHiddenMenu_486_0();
                        var currentTextsViewModel_815_1 = this.Container_214_8.GetContainerInstanceCurrentTextsViewModel_40_0();
                        var dispatcherSchedulerOwner_817_1 = this.Container_214_8.GetContainerInstanceDispatcherSchedulerOwner_49_0();
                        var resolveInstance_214_10 = new global::DeepL.ViewModels.Preferences.Developer.DeveloperPreferencesPageViewModel((global::DeepL.ViewModels.HiddenMenu.Display.IHiddenMenuAvailable)hiddenMenuAvailable_704_1, (global::DeepL.ViewModels.HiddenMenu.Display.IDisplayHiddenMenu)displayHiddenMenu_815_1, (MrMeeseeks.ResXToViewModelGenerator.ICurrentTextsViewModel)currentTextsViewModel_815_1, (global::DeepL.Utilities.Scheduling.IHaveMainScheduler)dispatcherSchedulerOwner_817_1);
                        // Only the page view model is pushed. The object created with new above is
                        // not added to the per-run stack.
                        stackForCurrentResolveRun_214_4.Push(resolveInstance_214_10);
                        if (!!this.Disposed_214_2)
                        {
                            throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Preferences.Developer.DeveloperPreferencesPageViewModel\" instance anymore.");
                        }
                        this._disposal_214_5.Push(stackForCurrentResolveRun_214_4);
                        this.Container_214_8.transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            // The list is empty here because no call in this build receives it, so
                            // AddRange adds nothing.
                            this.Container_214_8.transientScopeDisposal_1_23.AddRange(transientScopeToDisposeEnumerable_214_1);
                        }
                        finally
                        {
                            this.Container_214_8.transientScopeDisposalLock_1_24.Release();
                        }

                        // Published after registration, matching the order used in the other
                        // methods.
                        this._scopeInstanceFieldDeveloperPreferencesPageViewModel_214_43 = resolveInstance_214_10;
                    }
                    catch (global::System.Exception mrMeeseeksDIEException)
                    {
                        throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, mrMeeseeksDIEException, stackForCurrentResolveRun_214_4, transientScopeToDisposeEnumerable_214_1);
                    }
                    finally
                    {
                        global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_214_6);
                        global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                    }
                }
                finally
                {
                    scopeInstanceLock_214_44?.Release();
                }

                this._scopeInstanceLock_214_44 = null;
                return this._scopeInstanceFieldDeveloperPreferencesPageViewModel_214_43;
            }

            /// <summary>
            /// Builds the scope's logger using the request passed in. It shares the cache field and
            /// lock with the two logger methods below. Whichever of the three runs first decides
            /// which request the cached logger holds.
            /// </summary>
            private global::DeepL.ViewModels.MiniDeepL.MiniDeepLLogger GetScopeInstanceMiniDeepLLogger_686_1(global::DeepL.ViewModels.ContextualPopup.Display.ContextualPopupRequest contextualPopupRequest_686_0)
            {
                var transientScopeToDisposeEnumerable_214_1 = new global::System.Collections.Generic.List<object>();
                var stackForCurrentResolveRun_214_4 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                // Shared field: if another logger method built first, this returns that logger.
                // Example: after the method that takes a view model has run, a call here with a
                // specific request gets back the logger holding a fresh default request, not the
                // one passed.
                if (!!(this._scopeInstanceFieldMiniDeepLLogger_214_45 != null))
                {
                    return this._scopeInstanceFieldMiniDeepLLogger_214_45;
                }
                // Same lock field as the other two logger methods, so two of them racing on first
                // use build only one logger.
                var scopeInstanceLock_214_46 = this._scopeInstanceLock_214_46;
                scopeInstanceLock_214_46?.Wait();
                try
                {
                    if (!!(this._scopeInstanceFieldMiniDeepLLogger_214_45 != null))
                    {
                        return this._scopeInstanceFieldMiniDeepLLogger_214_45;
                    }
                    if (!(!this.Disposed_214_2))
                    {
                        throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.MiniDeepLLogger\" instance anymore.");
                    }
                    try
                    {
                        global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_214_6);
                        // The container's logger is passed together with the caller's request.
                        var logger_40_0 = this.Container_214_8.GetContainerInstanceLogger_34_0();
                        var resolveInstance_214_11 = new global::DeepL.ViewModels.MiniDeepL.MiniDeepLLogger((global::DeepL.Utilities.Logging.ILogger)logger_40_0, contextualPopupRequest_686_0);
                        stackForCurrentResolveRun_214_4.Push(resolveInstance_214_11);
                        if (!!this.Disposed_214_2)
                        {
                            throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.MiniDeepLLogger\" instance anymore.");
                        }
                        this._disposal_214_5.Push(stackForCurrentResolveRun_214_4);
                        this.Container_214_8.transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            this.Container_214_8.transientScopeDisposal_1_23.AddRange(transientScopeToDisposeEnumerable_214_1);
                        }
                        finally
                        {
                            this.Container_214_8.transientScopeDisposalLock_1_24.Release();
                        }

                        // Once set, every logger method in this scope returns this object.
                        this._scopeInstanceFieldMiniDeepLLogger_214_45 = resolveInstance_214_11;
                    }
                    catch (global::System.Exception mrMeeseeksDIEException)
                    {
                        throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, mrMeeseeksDIEException, stackForCurrentResolveRun_214_4, transientScopeToDisposeEnumerable_214_1);
                    }
                    finally
                    {
                        global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_214_6);
                        global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                    }
                }
                finally
                {
                    scopeInstanceLock_214_46?.Release();
                }

                this._scopeInstanceLock_214_46 = null;
                return this._scopeInstanceFieldMiniDeepLLogger_214_45;
            }

            /// <summary>
            /// Builds the scope's logger with a newly created request. The view model argument is
            /// not used in the body.
            /// </summary>
            private global::DeepL.ViewModels.MiniDeepL.MiniDeepLLogger GetScopeInstanceMiniDeepLLogger_861_1(global::DeepL.ViewModels.MiniDeepL.IMiniDeepLViewModel iMiniDeepLViewModel_861_0)
            {
                var transientScopeToDisposeEnumerable_214_1 = new global::System.Collections.Generic.List<object>();
                var stackForCurrentResolveRun_214_4 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                // Shares the cache field with the other logger methods, so a logger already built
                // from a caller's request is returned unchanged.
                if (!!(this._scopeInstanceFieldMiniDeepLLogger_214_45 != null))
                {
                    return this._scopeInstanceFieldMiniDeepLLogger_214_45;
                }
                var scopeInstanceLock_214_46 = this._scopeInstanceLock_214_46;
                scopeInstanceLock_214_46?.Wait();
                try
                {
                    if (!!(this._scopeInstanceFieldMiniDeepLLogger_214_45 != null))
                    {
                        return this._scopeInstanceFieldMiniDeepLLogger_214_45;
                    }
                    if (!(!this.Disposed_214_2))
                    {
                        throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.MiniDeepLLogger\" instance anymore.");
                    }
                    try
                    {
                        global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_214_6);
                        var logger_40_0 = this.Container_214_8.GetContainerInstanceLogger_34_0();
                        // A new request is created on each build. Because the result is cached, at
                        // most one such request ends up in the scope's logger.
                        var contextualPopupRequest_48_0 = new global::DeepL.ViewModels.ContextualPopup.Display.ContextualPopupRequest();
                        var resolveInstance_40_2 = new global::DeepL.ViewModels.MiniDeepL.MiniDeepLLogger((global::DeepL.Utilities.Logging.ILogger)logger_40_0, contextualPopupRequest_48_0);
                        stackForCurrentResolveRun_214_4.Push(resolveInstance_40_2);
                        if (!!this.Disposed_214_2)
                        {
                            throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.MiniDeepLLogger\" instance anymore.");
                        }
                        this._disposal_214_5.Push(stackForCurrentResolveRun_214_4);
                        this.Container_214_8.transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            this.Container_214_8.transientScopeDisposal_1_23.AddRange(transientScopeToDisposeEnumerable_214_1);
                        }
                        finally
                        {
                            this.Container_214_8.transientScopeDisposalLock_1_24.Release();
                        }

                        // Publishes into the same field the other logger methods read.
                        this._scopeInstanceFieldMiniDeepLLogger_214_45 = resolveInstance_40_2;
                    }
                    catch (global::System.Exception mrMeeseeksDIEException)
                    {
                        throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, mrMeeseeksDIEException, stackForCurrentResolveRun_214_4, transientScopeToDisposeEnumerable_214_1);
                    }
                    finally
                    {
                        global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_214_6);
                        global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                    }
                }
                finally
                {
                    scopeInstanceLock_214_46?.Release();
                }

                this._scopeInstanceLock_214_46 = null;
                return this._scopeInstanceFieldMiniDeepLLogger_214_45;
            }

            /// <summary>
            /// Same body as the method above but with no argument. Whichever logger method runs
            /// first in the scope wins.
            /// </summary>
            private global::DeepL.ViewModels.MiniDeepL.MiniDeepLLogger GetScopeInstanceMiniDeepLLogger_910_0()
            {
                var transientScopeToDisposeEnumerable_214_1 = new global::System.Collections.Generic.List<object>();
                var stackForCurrentResolveRun_214_4 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                if (!!(this._scopeInstanceFieldMiniDeepLLogger_214_45 != null))
                {
                    return this._scopeInstanceFieldMiniDeepLLogger_214_45;
                }
                var scopeInstanceLock_214_46 = this._scopeInstanceLock_214_46;
                scopeInstanceLock_214_46?.Wait();
                try
                {
                    if (!!(this._scopeInstanceFieldMiniDeepLLogger_214_45 != null))
                    {
                        return this._scopeInstanceFieldMiniDeepLLogger_214_45;
                    }
                    if (!(!this.Disposed_214_2))
                    {
                        throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.MiniDeepLLogger\" instance anymore.");
                    }
                    try
                    {
                        global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_214_6);
                        var logger_40_0 = this.Container_214_8.GetContainerInstanceLogger_34_0();
                        // A default request is created here, as in the method above.
                        var contextualPopupRequest_48_0 = new global::DeepL.ViewModels.ContextualPopup.Display.ContextualPopupRequest();
                        var resolveInstance_40_2 = new global::DeepL.ViewModels.MiniDeepL.MiniDeepLLogger((global::DeepL.Utilities.Logging.ILogger)logger_40_0, contextualPopupRequest_48_0);
                        stackForCurrentResolveRun_214_4.Push(resolveInstance_40_2);
                        if (!!this.Disposed_214_2)
                        {
                            throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.MiniDeepLLogger\" instance anymore.");
                        }
                        this._disposal_214_5.Push(stackForCurrentResolveRun_214_4);
                        this.Container_214_8.transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            this.Container_214_8.transientScopeDisposal_1_23.AddRange(transientScopeToDisposeEnumerable_214_1);
                        }
                        finally
                        {
                            this.Container_214_8.transientScopeDisposalLock_1_24.Release();
                        }

                        // Publishes into the shared logger field.
                        this._scopeInstanceFieldMiniDeepLLogger_214_45 = resolveInstance_40_2;
                    }
                    catch (global::System.Exception mrMeeseeksDIEException)
                    {
                        throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, mrMeeseeksDIEException, stackForCurrentResolveRun_214_4, transientScopeToDisposeEnumerable_214_1);
                    }
                    finally
                    {
                        global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_214_6);
                        global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                    }
                }
                finally
                {
                    scopeInstanceLock_214_46?.Release();
                }

                this._scopeInstanceLock_214_46 = null;
                return this._scopeInstanceFieldMiniDeepLLogger_214_45;
            }

            /// <summary>
            /// Returns the scope's single view context, built around the given view model. The
            /// argument is passed to the multi-enumerable construction, to the container's
            /// page-order lookup and to the constructor. The constructor also receives a factory
            /// delegate that creates page contexts on demand.
            /// </summary>
            private global::DeepL.Views.MiniDeepL.MiniDeepLViewContext GetScopeInstanceMiniDeepLViewContext_713_1(global::DeepL.ViewModels.MiniDeepL.IMiniDeepLViewModel iMiniDeepLViewModel_713_0)
            {
                var transientScopeToDisposeEnumerable_214_1 = new global::System.Collections.Generic.List<object>();
                var stackForCurrentResolveRun_214_4 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                if (!!(this._scopeInstanceFieldMiniDeepLViewContext_214_47 != null))
                {
                    return this._scopeInstanceFieldMiniDeepLViewContext_214_47;
                }
                var scopeInstanceLock_214_48 = this._scopeInstanceLock_214_48;
                scopeInstanceLock_214_48?.Wait();
                try
                {
                    if (!!(this._scopeInstanceFieldMiniDeepLViewContext_214_47 != null))
                    {
                        return this._scopeInstanceFieldMiniDeepLViewContext_214_47;
                    }
                    if (!(!this.Disposed_214_2))
                    {
                        throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Views.MiniDeepL.MiniDeepLViewContext\" instance anymore.");
                    }
                    try
                    {
                        global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_214_6);
                        // This helper receives the per-run collections, so anything it registers
                        // is handled with this build's bookkeeping.
                        var multiEnumerableConstruction_789_3 = this.CreateMultiIEnumerable_789_3(iMiniDeepLViewModel_713_0, stackForCurrentResolveRun_214_4, transientScopeToDisposeEnumerable_214_1);
                        // The view model goes to the container's page-order lookup. Its result is
                        // cast to the page-order interface below.
                        var miniDeepLPageOrder_48_1 = this.Container_214_8.GetContainerInstanceMiniDeepLPageOrder_752_1(iMiniDeepLViewModel_713_0);
                        var logger_40_0 = this.Container_214_8.GetContainerInstanceLogger_34_0();
                        // The lambda is stored by the view context and runs later, once per page.
                        // Each call builds a new page context with no caching and no scope lock.
                        var resolveInstance_214_12 = new global::DeepL.Views.MiniDeepL.MiniDeepLViewContext(iMiniDeepLViewModel_713_0, multiEnumerableConstruction_789_3, (global::DeepL.ViewModels.MiniDeepL.IMiniDeepLPageOrder)miniDeepLPageOrder_48_1, (global::DeepL.Views.MiniDeepL.IMiniDeepLPage iMiniDeepLPage_753_0) =>
                        {
                            // These shadow the outer collections, so each page-context call has
                            // its own bookkeeping. A failed call does not touch the view context's
                            // collections.
                            var transientScopeToDisposeEnumerable_214_1 = new global::System.Collections.Generic.List<object>();
                            var stackForCurrentResolveRun_214_4 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                            // The lambda captures the scope, so a call made after the scope is
                            // disposed throws here instead of building.
                            if (!(!this.Disposed_214_2))
                            {
                                throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Views.MiniDeepL.MiniDeepLPageContext\" instance anymore.");
                            }
                            try
                            {
                                // The counter is shared with the outer builds, so a page-context
                                // call counts as a resolution in flight just as they do.
                                global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_214_6);
                                // The helper receives the page and this call's collections.
                                // Anything it registers there moves to the scope and container
                                // lists below.
                                var resolveInstance_214_15 = this.CreateMiniDeepLPageContext_790_3(iMiniDeepLPage_753_0, stackForCurrentResolveRun_214_4, transientScopeToDisposeEnumerable_214_1);
                                // Checks again after the build, in case the scope was disposed
                                // while the helper ran.
                                if (!!this.Disposed_214_2)
                                {
                                    throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Views.MiniDeepL.MiniDeepLPageContext\" instance anymore.");
                                }
                                // This call's per-run stack joins the scope's disposal stack only
                                // after the second disposed check passes.
                                this._disposal_214_5.Push(stackForCurrentResolveRun_214_4);
                                this.Container_214_8.transientScopeDisposalLock_1_24.Wait();
                                try
                                {
                                    this.Container_214_8.transientScopeDisposal_1_23.AddRange(transientScopeToDisposeEnumerable_214_1);
                                }
                                finally
                                {
                                    this.Container_214_8.transientScopeDisposalLock_1_24.Release();
                                }

                                // Returned directly: page contexts are never stored on the scope.
                                return resolveInstance_214_15;
                            }
                            catch (global::System.Exception mrMeeseeksDIEException)
                            {
                                // Same failure route as the outer builds, but it receives only
                                // this call's collections.
                                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, mrMeeseeksDIEException, stackForCurrentResolveRun_214_4, transientScopeToDisposeEnumerable_214_1);
                            }
                            finally
                            {
                                // The finally block balances the counter for each page-context
                                // call.
                                global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_214_6);
                                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                            }
                        }, (global::DeepL.Utilities.Logging.ILogger)logger_40_0);
                        // Checked after the view context constructor runs, since the scope may
                        // have been disposed meanwhile.
                        if (!!this.Disposed_214_2)
                        {
                            throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Views.MiniDeepL.MiniDeepLViewContext\" instance anymore.");
                        }
                        // This holds what the multi-enumerable helper registered during the build.
                        // The view context itself is not pushed onto the per-run stack here.
                        this._disposal_214_5.Push(stackForCurrentResolveRun_214_4);
                        this.Container_214_8.transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            this.Container_214_8.transientScopeDisposal_1_23.AddRange(transientScopeToDisposeEnumerable_214_1);
                        }
                        finally
                        {
                            this.Container_214_8.transientScopeDisposalLock_1_24.Release();
                        }

                        // The view context is cached after registration. The page-context factory
                        // it holds stays usable until the scope is disposed.
                        this._scopeInstanceFieldMiniDeepLViewContext_214_47 = resolveInstance_214_12;
                    }
                    catch (global::System.Exception mrMeeseeksDIEException)
                    {
                        throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, mrMeeseeksDIEException, stackForCurrentResolveRun_214_4, transientScopeToDisposeEnumerable_214_1);
                    }
                    finally
                    {
                        global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_214_6);
                        global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                    }
                }
                finally
                {
                    // Released even on failure, so a later call can retry while the field is still
                    // null.
                    scopeInstanceLock_214_48?.Release();
                }

                // Set to null only after a successful build by this thread.
                this._scopeInstanceLock_214_48 = null;
                return this._scopeInstanceFieldMiniDeepLViewContext_214_47;
            }
        }

    }
}
#pragma warning restore
