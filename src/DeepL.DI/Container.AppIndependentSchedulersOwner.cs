/*
 * Lazily builds and caches one per-container instance for each of eight services, each through its
 * own getter that follows the same double-checked pattern: an unlocked null check on the cache
 * field, a wait on that service's own lock, a second check, then construction. Construction runs
 * between an interlocked increment and decrement of the shared resolution counter, and the
 * disposed flag is checked before and after the constructor, so a container whose disposal begins
 * mid-build throws ObjectDisposedException instead of caching. Each resolution pushes its local
 * disposal stack onto the container's disposal stack and appends its local list to the shared
 * transient-scope list under that list's lock. On success the instance is stored before the
 * per-service lock field is cleared, so later calls return from the first check without locking.
 * The block-usage view is built with two factory delegates that create a new view model or window
 * on every call instead of caching one.
 */
namespace DeepL.DI
{
    internal sealed partial class Container : 
        global::MrMeeseeks.DIE.IDisposableRange_0_9, 
        Container.ITransientScope_1_27, 
        global::System.IAsyncDisposable,
        global::System.IDisposable
    {
        /// <summary>
        /// Returns the container's single AppIndependentSchedulersOwner, creating it on the first
        /// call. Once the instance exists, every call returns it from the first check without
        /// touching the lock, the counter or the disposed flag. Example with two first callers:
        /// thread A takes the lock and builds while thread B waits; A stores the instance and
        /// releases, then B gets the lock, finds the field set at the re-check and returns A's
        /// object, and only A clears the lock field.
        /// </summary>
        private DeepL.Utilities.Scheduling.AppIndependentSchedulersOwner GetContainerInstanceAppIndependentSchedulersOwner_46_0()
        {
            // Per-call collections are allocated before the fast-path check: the list is later
            // appended to the shared transient-scope list, and the stack gathers what this
            // resolution records for disposal. Both are also handed to the exception helper if
            // creation fails.
            var disposalList_46 = new global::System.Collections.Generic.List<object>();
            var localDisposals_46 = new global::System.Collections.Concurrent.ConcurrentStack<object>();

            // The cache field is assigned only after construction and registration have succeeded,
            // so a non-null value seen here without the lock is a finished instance.
            if (_containerInstanceFieldAppIndependentSchedulersOwner_1_66 is not null)
            {
                return _containerInstanceFieldAppIndependentSchedulersOwner_1_66;
            }

            // The lock field is copied to a local so Wait and Release act on the same object even
            // if another thread clears the field in between. The instance is stored before the
            // lock field is cleared, so a caller that reads a null lock here skips the wait and
            // then finds the instance at the re-check.
            var containerInstanceLock_1_67 = _containerInstanceLock_1_67;
            containerInstanceLock_1_67?.Wait();

            try
            {
                // It is possible that the container instance field was set while waiting for the lock
                if(_containerInstanceFieldAppIndependentSchedulersOwner_1_66 is not null)
                {
                    return _containerInstanceFieldAppIndependentSchedulersOwner_1_66;
                }

                // This check runs before the counter is incremented, so throwing here leaves the
                // counter untouched; only the outer finally runs, and it releases the lock.
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Utilities.Scheduling.AppIndependentSchedulersOwner\" instance anymore.");
                }

                try
                {
                    // Marks a resolution as in progress. The matching decrement is in the finally
                    // below, so the count returns to its prior value on both success and failure.
                    // Example: with no other resolution running it goes from 0 to 1 here and back
                    // to 0 at the end.
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);


                    var appIndependentSchedulersOwner_46 = new global::DeepL.Utilities.Scheduling.AppIndependentSchedulersOwner();
                    // Checked again after construction because disposal may have started while the
                    // constructor ran. Throwing here goes through the catch below, so the new
                    // instance is never cached.
                    if (Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Utilities.Scheduling.AppIndependentSchedulersOwner\" instance anymore.");
                    }

                    // The whole local stack is pushed as a single element onto the container's
                    // disposal stack, so this resolution's entries stay grouped together.
                    _disposal_1_5.Push(localDisposals_46);

                    // The shared transient-scope list is appended only while its lock is held. The
                    // release sits in a finally, so an exception from AddRange cannot leave that
                    // lock held for other resolutions.
                    transientScopeDisposalLock_1_24.Wait();

                    try
                    {
                        transientScopeDisposal_1_23.AddRange(disposalList_46);
                    }
                    finally
                    {
                        _ = transientScopeDisposalLock_1_24.Release();
                    }

                    // Assigned last, after both registrations, so a reader on the unlocked fast
                    // path never sees an instance whose disposal bookkeeping is still incomplete.
                    _containerInstanceFieldAppIndependentSchedulersOwner_1_66 = appIndependentSchedulersOwner_46;

                }
                catch (global::System.Exception exception)
                {
                    // The container, the original exception and both local collections go to the
                    // helper, and the exception it returns is what the caller receives. The cache
                    // field stays null, so a later call attempts creation again.
                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, localDisposals_46, disposalList_46);
                }
                finally
                {
                    // Runs on success and on failure. After the decrement, the helper receives the
                    // disposed flag, the counter and the stored callback by reference, so it reads
                    // their current values once this resolution no longer counts.
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                // Released in a finally, so the early return after the re-check, the disposed
                // throw and any rethrown failure all free the lock for waiting callers.
                containerInstanceLock_1_67?.Release();
            }

            // Reached only by the call that actually built the instance, because the early return
            // inside the lock and every throw skip it. Clearing the field lets later callers skip
            // waiting; after a failure the lock remains, so a retry is still serialized.
            _containerInstanceLock_1_67 = null;

            return _containerInstanceFieldAppIndependentSchedulersOwner_1_66;
        }

        /// <summary>
        /// Returns the container's single FeatureGatesPersistence. On the first call it builds a
        /// FeatureGatesDatabaseRepository from the app-specific paths, the logger and the file
        /// system, then wraps that repository together with the same logger.
        /// </summary>
        private DeepL.Persistence.FeatureGates.FeatureGatesPersistence GetContainerInstanceFeatureGatesPersistence_47_0()
        {
            var disposalList_47 = new global::System.Collections.Generic.List<object>();
            var localDisposals_47 = new global::System.Collections.Concurrent.ConcurrentStack<object>();

            // Same double-checked pattern as the schedulers owner above, but with its own cache
            // field and lock, so resolving this service never waits on another service's lock.
            if (_containerInstanceFieldFeatureGatesPersistence_1_68 is not null)
            {
                return _containerInstanceFieldFeatureGatesPersistence_1_68;
            }

            var containerInstanceLock_1_69 = _containerInstanceLock_1_69;
            containerInstanceLock_1_69?.Wait();

            try
            {
                // It is possible that the container instance field was set while waiting for the lock
                if(_containerInstanceFieldFeatureGatesPersistence_1_68 is not null)
                {
                    return _containerInstanceFieldFeatureGatesPersistence_1_68;
                }

                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Persistence.FeatureGates.FeatureGatesPersistence\" instance anymore.");
                }

                try
                {
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);


                    // The dependencies are fetched inside the counted region and while this
                    // service's lock is held. An exception from any of them reaches the catch
                    // below, and nothing is cached.
                    var appSpecificPaths_87 = GetContainerInstanceAppSpecificPaths_87_0();
                    var logger_34 = GetContainerInstanceLogger_34_0();
                    var fileSystem_106 = GetContainerInstanceFileSystem_106_0();
                    // The paths go through the constructor, while Logger and FileSystem are set by
                    // the object initializer. The initializer runs after the constructor returns,
                    // so the constructor itself cannot see those two properties.
                    var featureGatesDatabaseRepository_47 = new DeepL.Persistence.FeatureGates.FeatureGatesDatabaseRepository(appSpecificPaths_87)
                        {
                            Logger = logger_34,
                            FileSystem = fileSystem_106,
                        }
                    ;
                    DeepL.Persistence.FeatureGates.IFeatureGatesDatabaseRepository iFeatureGatesDatabaseRepository_47 = featureGatesDatabaseRepository_47;
                    // Only the repository is recorded on the local stack, typed as its interface.
                    // The FeatureGatesPersistence built from it is not pushed.
                    localDisposals_47.Push(iFeatureGatesDatabaseRepository_47);
                    // The same logger instance is passed to both the repository and the
                    // persistence object.
                    var featureGatesPersistence_47 = new DeepL.Persistence.FeatureGates.FeatureGatesPersistence(iFeatureGatesDatabaseRepository_47, logger_34);
                    // If disposal began while these objects were being built, this throw reaches
                    // the catch with the repository already on the local stack, so the repository
                    // is part of what the helper receives.
                    if (Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Persistence.FeatureGates.FeatureGatesPersistence\" instance anymore.");
                    }

                    _disposal_1_5.Push(localDisposals_47);

                    transientScopeDisposalLock_1_24.Wait();

                    try
                    {
                        transientScopeDisposal_1_23.AddRange(disposalList_47);
                    }
                    finally
                    {
                        _ = transientScopeDisposalLock_1_24.Release();
                    }

                    _containerInstanceFieldFeatureGatesPersistence_1_68 = featureGatesPersistence_47;

                }
                catch (global::System.Exception exception)
                {
                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, localDisposals_47, disposalList_47);
                }
                finally
                {
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_69?.Release();
            }

            // Cleared only by the call that stored the persistence object; a failed build leaves
            // the lock in place for the next attempt.
            _containerInstanceLock_1_69 = null;

            return _containerInstanceFieldFeatureGatesPersistence_1_68;
        }

        /// <summary>
        /// Returns the container's single SleepModeViewModel, which is created without dependencies
        /// and recorded on the local stack.
        /// </summary>
        private DeepL.ViewModels.SleepMode.SleepModeViewModel GetContainerInstanceSleepModeViewModel_48_0()
        {
            var disposalList_48 = new global::System.Collections.Generic.List<object>();
            var localDisposals_48 = new global::System.Collections.Concurrent.ConcurrentStack<object>();

            if (_containerInstanceFieldSleepModeViewModel_1_70 is not null)
            {
                return _containerInstanceFieldSleepModeViewModel_1_70;
            }

            // This getter has its own lock field, so two threads resolving it at the same time
            // result in one construction.
            var containerInstanceLock_1_71 = _containerInstanceLock_1_71;
            containerInstanceLock_1_71?.Wait();

            try
            {
                // It is possible that the container instance field was set while waiting for the lock
                if(_containerInstanceFieldSleepModeViewModel_1_70 is not null)
                {
                    return _containerInstanceFieldSleepModeViewModel_1_70;
                }

                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.SleepMode.SleepModeViewModel\" instance anymore.");
                }

                try
                {
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);


                    var sleepModeViewModel_48 = new DeepL.ViewModels.SleepMode.SleepModeViewModel();
                    // Pushed right after construction and before the second disposed check, so the
                    // view model is on the local stack that the exception helper receives even
                    // when that check throws.
                    localDisposals_48.Push(sleepModeViewModel_48);
                    if (Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.SleepMode.SleepModeViewModel\" instance anymore.");
                    }

                    _disposal_1_5.Push(localDisposals_48);

                    transientScopeDisposalLock_1_24.Wait();

                    try
                    {
                        transientScopeDisposal_1_23.AddRange(disposalList_48);
                    }
                    finally
                    {
                        _ = transientScopeDisposalLock_1_24.Release();
                    }

                    // Stored only after the local stack has joined the container's disposal stack.
                    _containerInstanceFieldSleepModeViewModel_1_70 = sleepModeViewModel_48;

                }
                catch (global::System.Exception exception)
                {
                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, localDisposals_48, disposalList_48);
                }
                finally
                {
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_71?.Release();
            }

            _containerInstanceLock_1_71 = null;

            return _containerInstanceFieldSleepModeViewModel_1_70;
        }

        /// <summary>
        /// Returns the container's single DispatcherSchedulerOwner, which is constructed from the
        /// app instance.
        /// </summary>
        private DeepL.Views.Scheduling.DispatcherSchedulerOwner GetContainerInstanceDispatcherSchedulerOwner_49_0()
        {
            var disposalList_49 = new global::System.Collections.Generic.List<object>();
            var localDisposals_49 = new global::System.Collections.Concurrent.ConcurrentStack<object>();

            if (_containerInstanceFieldDispatcherSchedulerOwner_1_72 is not null)
            {
                return _containerInstanceFieldDispatcherSchedulerOwner_1_72;
            }

            var containerInstanceLock_1_73 = _containerInstanceLock_1_73;
            containerInstanceLock_1_73?.Wait();

            try
            {
                // It is possible that the container instance field was set while waiting for the lock
                if(_containerInstanceFieldDispatcherSchedulerOwner_1_72 is not null)
                {
                    return _containerInstanceFieldDispatcherSchedulerOwner_1_72;
                }

                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Scheduling.DispatcherSchedulerOwner\" instance anymore.");
                }

                try
                {
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);


                    // The app is fetched while this service's lock is held, so a concurrent caller
                    // of this getter also waits for the app to be resolved.
                    var iApp_26 = GetContainerInstanceApp_26_0();
                    var dispatcherSchedulerOwner_49 = new global::DeepL.Views.Scheduling.DispatcherSchedulerOwner(iApp_26);
                    // If disposal started while the app or the owner was being built, this throw
                    // discards the new owner and leaves the cache field null.
                    if (Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Scheduling.DispatcherSchedulerOwner\" instance anymore.");
                    }

                    // The local stack is registered even though this method pushes nothing onto
                    // it, keeping the registration sequence the same as in the other getters.
                    _disposal_1_5.Push(localDisposals_49);

                    transientScopeDisposalLock_1_24.Wait();

                    try
                    {
                        transientScopeDisposal_1_23.AddRange(disposalList_49);
                    }
                    finally
                    {
                        _ = transientScopeDisposalLock_1_24.Release();
                    }

                    _containerInstanceFieldDispatcherSchedulerOwner_1_72 = dispatcherSchedulerOwner_49;

                }
                catch (global::System.Exception exception)
                {
                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, localDisposals_49, disposalList_49);
                }
                finally
                {
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_73?.Release();
            }

            // Only the call that built the owner clears the lock; callers that returned from the
            // re-check leave it as it is.
            _containerInstanceLock_1_73 = null;

            return _containerInstanceFieldDispatcherSchedulerOwner_1_72;
        }

        /// <summary>
        /// Returns the container's single DisplayBlockUsageView. Besides the current active window,
        /// the view receives two factory delegates: one that creates a block-usage window view
        /// model, and one that creates a BlockUsageWindow for a given view model.
        /// </summary>
        private DeepL.Views.B2B.BlockUsage.DisplayBlockUsageView GetContainerInstanceDisplayBlockUsageView_50_0()
        {
            var disposalList_50 = new global::System.Collections.Generic.List<object>();
            var localDisposals_50 = new global::System.Collections.Concurrent.ConcurrentStack<object>();

            if (_containerInstanceFieldDisplayBlockUsageView_1_74 is not null)
            {
                return _containerInstanceFieldDisplayBlockUsageView_1_74;
            }

            var containerInstanceLock_1_75 = _containerInstanceLock_1_75;
            containerInstanceLock_1_75?.Wait();

            try
            {
                // It is possible that the container instance field was set while waiting for the lock
                if(_containerInstanceFieldDisplayBlockUsageView_1_74 is not null)
                {
                    return _containerInstanceFieldDisplayBlockUsageView_1_74;
                }

                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.B2B.BlockUsage.DisplayBlockUsageView\" instance anymore.");
                }

                try
                {
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);


                    // The current active window is resolved once, while the view is being built,
                    // and the same object is passed to the view's constructor.
                    var currentActiveWindow_121 = GetContainerInstanceCurrentActiveWindow_121_0();
                    // The factory captures the container rather than an instance. Each call builds
                    // a new view model with its own per-call collections, takes no per-service
                    // lock and caches nothing. Its disposed checks run when it is called, so a
                    // call after the container is disposed throws ObjectDisposedException.
                    var iBlockUsageWindowViewModelFunc_50 = new global::System.Func<DeepL.ViewModels.B2B.BlockUsage.IBlockUsageWindowViewModel>(() => 
                        {
                            var disposalList_168 = new global::System.Collections.Generic.List<object>();
                            var localDisposals_168 = new global::System.Collections.Concurrent.ConcurrentStack<object>();

                            // Unlike in the getters, the disposed check comes first, because there
                            // is no cached value to return.
                            if (Disposed_1_2)
                            {
                                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.B2B.BlockUsage.IBlockUsageWindowViewModel\" instance anymore.");
                            }

                            try
                            {
                                // Counted like any other resolution. Example: calling the factory
                                // while no other resolution is running moves the counter from 0 to
                                // 1, and the finally returns it to 0.
                                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);



                                // The per-call stack and list are passed to the creation method,
                                // so whatever it adds to them is registered below in the same way
                                // as in the getters.
                                var iBlockUsageWindowViewModel_168 = CreateIBlockUsageWindowViewModel_168_2(localDisposals_168, disposalList_168);
                                if (Disposed_1_2)
                                {
                                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.B2B.BlockUsage.IBlockUsageWindowViewModel\" instance anymore.");
                                }

                                // Each call pushes its own stack onto the container's disposal
                                // stack, so calling the factory three times adds three entries.
                                _disposal_1_5.Push(localDisposals_168);

                                transientScopeDisposalLock_1_24.Wait();

                                try
                                {
                                    transientScopeDisposal_1_23.AddRange(disposalList_168);
                                }
                                finally
                                {
                                    _ = transientScopeDisposalLock_1_24.Release();
                                }

                                // The return is inside the try, so the finally still decrements
                                // the counter before the caller receives the view model.
                                return iBlockUsageWindowViewModel_168;
                            }
                            catch (global::System.Exception exception)
                            {
                                // A failure here affects only this call. The view that holds the
                                // factory has already been built and stays cached.
                                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, localDisposals_168, disposalList_168);
                            }
                            finally
                            {
                                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                            }
                        }
                    );
                    // The second factory takes the view model to display and returns a new window
                    // on each call. It follows the same sequence as the first: check disposal,
                    // count, create, check again, then register.
                    var blockUsageWindowFunc_50 = new global::System.Func<DeepL.ViewModels.B2B.BlockUsage.IBlockUsageWindowViewModel, DeepL.Views.B2B.BlockUsage.BlockUsageWindow>((iBlockUsageWindowViewModel_123_0) => 
                        {
                            var disposalList_169 = new global::System.Collections.Generic.List<object>();
                            var localDisposals_169 = new global::System.Collections.Concurrent.ConcurrentStack<object>();

                            if (Disposed_1_2)
                            {
                                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.B2B.BlockUsage.BlockUsageWindow\" instance anymore.");
                            }

                            try
                            {
                                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);



                                // The caller-supplied view model is forwarded unchanged, together
                                // with the per-call collections.
                                var blockUsageWindow_169 = CreateBlockUsageWindow_169_3(iBlockUsageWindowViewModel_123_0, localDisposals_169, disposalList_169);
                                if (Disposed_1_2)
                                {
                                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.B2B.BlockUsage.BlockUsageWindow\" instance anymore.");
                                }

                                // Registered per window, so every window created through this
                                // factory adds its own entry to the container's disposal stack.
                                _disposal_1_5.Push(localDisposals_169);

                                transientScopeDisposalLock_1_24.Wait();

                                try
                                {
                                    transientScopeDisposal_1_23.AddRange(disposalList_169);
                                }
                                finally
                                {
                                    _ = transientScopeDisposalLock_1_24.Release();
                                }

                                return blockUsageWindow_169;
                            }
                            catch (global::System.Exception exception)
                            {
                                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, localDisposals_169, disposalList_169);
                            }
                            finally
                            {
                                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                            }
                        }
                    );
                    // The delegates are only constructed here and not invoked, so no view model or
                    // window exists yet when the view is cached.
                    var displayBlockUsageView_50 = new DeepL.Views.B2B.BlockUsage.DisplayBlockUsageView(currentActiveWindow_121, iBlockUsageWindowViewModelFunc_50, blockUsageWindowFunc_50);
                    if (Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.B2B.BlockUsage.DisplayBlockUsageView\" instance anymore.");
                    }

                    // This stack holds entries only from the view's own resolution; the factories
                    // register their stacks separately each time they run.
                    _disposal_1_5.Push(localDisposals_50);

                    transientScopeDisposalLock_1_24.Wait();

                    try
                    {
                        transientScopeDisposal_1_23.AddRange(disposalList_50);
                    }
                    finally
                    {
                        _ = transientScopeDisposalLock_1_24.Release();
                    }

                    // Stored only after both factories and the view exist. A throw before this
                    // point leaves the field null and the lock in place.
                    _containerInstanceFieldDisplayBlockUsageView_1_74 = displayBlockUsageView_50;

                }
                catch (global::System.Exception exception)
                {
                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, localDisposals_50, disposalList_50);
                }
                finally
                {
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_75?.Release();
            }

            // Once cleared, later calls return the cached view from the first check, and each use
            // of its factories still produces fresh objects.
            _containerInstanceLock_1_75 = null;

            return _containerInstanceFieldDisplayBlockUsageView_1_74;
        }

        /// <summary>
        /// Returns the container's single ManageMainWindow, which is created without dependencies
        /// and recorded on the local stack.
        /// </summary>
        private DeepL.ViewModels.MainWindow.ManageMainWindow GetContainerInstanceManageMainWindow_51_0()
        {
            var disposalList_51 = new global::System.Collections.Generic.List<object>();
            var localDisposals_51 = new global::System.Collections.Concurrent.ConcurrentStack<object>();

            if (_containerInstanceFieldManageMainWindow_1_76 is not null)
            {
                return _containerInstanceFieldManageMainWindow_1_76;
            }

            var containerInstanceLock_1_77 = _containerInstanceLock_1_77;
            containerInstanceLock_1_77?.Wait();

            try
            {
                // It is possible that the container instance field was set while waiting for the lock
                if(_containerInstanceFieldManageMainWindow_1_76 is not null)
                {
                    return _containerInstanceFieldManageMainWindow_1_76;
                }

                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MainWindow.ManageMainWindow\" instance anymore.");
                }

                try
                {
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);


                    var manageMainWindow_51 = new DeepL.ViewModels.MainWindow.ManageMainWindow();
                    // Pushed immediately after construction, so the instance is on the local stack
                    // whether the following disposed check passes or throws.
                    localDisposals_51.Push(manageMainWindow_51);
                    if (Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MainWindow.ManageMainWindow\" instance anymore.");
                    }

                    _disposal_1_5.Push(localDisposals_51);

                    transientScopeDisposalLock_1_24.Wait();

                    try
                    {
                        transientScopeDisposal_1_23.AddRange(disposalList_51);
                    }
                    finally
                    {
                        _ = transientScopeDisposalLock_1_24.Release();
                    }

                    // Published after registration; concurrent first callers that were waiting on
                    // the lock return this same instance from the re-check.
                    _containerInstanceFieldManageMainWindow_1_76 = manageMainWindow_51;

                }
                catch (global::System.Exception exception)
                {
                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, localDisposals_51, disposalList_51);
                }
                finally
                {
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_77?.Release();
            }

            _containerInstanceLock_1_77 = null;

            return _containerInstanceFieldManageMainWindow_1_76;
        }

        /// <summary>
        /// Returns the container's single MainWindowActivationObserver, constructed from the
        /// main-window state view model obtained through that view model's own getter.
        /// </summary>
        private DeepL.ViewModels.MainWindow.MainWindowActivationObserver GetContainerInstanceMainWindowActivationObserver_52_0()
        {
            var disposalList_52 = new global::System.Collections.Generic.List<object>();
            var localDisposals_52 = new global::System.Collections.Concurrent.ConcurrentStack<object>();

            if (_containerInstanceFieldMainWindowActivationObserver_1_78 is not null)
            {
                return _containerInstanceFieldMainWindowActivationObserver_1_78;
            }

            var containerInstanceLock_1_79 = _containerInstanceLock_1_79;
            containerInstanceLock_1_79?.Wait();

            try
            {
                // It is possible that the container instance field was set while waiting for the lock
                if(_containerInstanceFieldMainWindowActivationObserver_1_78 is not null)
                {
                    return _containerInstanceFieldMainWindowActivationObserver_1_78;
                }

                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MainWindow.MainWindowActivationObserver\" instance anymore.");
                }

                try
                {
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);


                    // Resolved before the observer so that it exists when it is passed to the
                    // constructor. An exception here means the observer is never built.
                    var iMainWindowStateViewModel_124 = GetContainerInstanceMainWindowStateViewModel_124_0();
                    var mainWindowActivationObserver_52 = new global::DeepL.ViewModels.MainWindow.MainWindowActivationObserver(iMainWindowStateViewModel_124);
                    // Only the observer is pushed here; the state view model comes from its own
                    // getter and is not added to this stack.
                    localDisposals_52.Push(mainWindowActivationObserver_52);
                    if (Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MainWindow.MainWindowActivationObserver\" instance anymore.");
                    }

                    _disposal_1_5.Push(localDisposals_52);

                    transientScopeDisposalLock_1_24.Wait();

                    try
                    {
                        transientScopeDisposal_1_23.AddRange(disposalList_52);
                    }
                    finally
                    {
                        _ = transientScopeDisposalLock_1_24.Release();
                    }

                    // Assigned only after the observer and its registrations have succeeded; on
                    // any failure the next call builds a new observer.
                    _containerInstanceFieldMainWindowActivationObserver_1_78 = mainWindowActivationObserver_52;

                }
                catch (global::System.Exception exception)
                {
                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, localDisposals_52, disposalList_52);
                }
                finally
                {
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_79?.Release();
            }

            _containerInstanceLock_1_79 = null;

            return _containerInstanceFieldMainWindowActivationObserver_1_78;
        }

        /// <summary>
        /// Returns the container's single B2BFreeUsageAllowedSpecification, built from the B2B
        /// admin configuration handling and the current user features.
        /// </summary>
        private DeepL.ViewModels.B2B.BlockUsage.B2BFreeUsageAllowedSpecification GetContainerInstanceB2BFreeUsageAllowedSpecification_53_0()
        {
            var disposalList_53 = new global::System.Collections.Generic.List<object>();
            var localDisposals_53 = new global::System.Collections.Concurrent.ConcurrentStack<object>();

            if (_containerInstanceFieldB2BFreeUsageAllowedSpecification_1_80 is not null)
            {
                return _containerInstanceFieldB2BFreeUsageAllowedSpecification_1_80;
            }

            var containerInstanceLock_1_81 = _containerInstanceLock_1_81;
            containerInstanceLock_1_81?.Wait();

            try
            {
                // It is possible that the container instance field was set while waiting for the lock
                if(_containerInstanceFieldB2BFreeUsageAllowedSpecification_1_80 is not null)
                {
                    return _containerInstanceFieldB2BFreeUsageAllowedSpecification_1_80;
                }

                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.B2B.BlockUsage.B2BFreeUsageAllowedSpecification\" instance anymore.");
                }

                try
                {
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);


                    // The two dependencies are fetched in this order, both while this service's
                    // lock is held and inside the counted region.
                    var iB2BAdminConfigurationHandling_125 = GetContainerInstanceB2BAdminConfigurationHandling_125_0();
                    var iCurrentUserFeatures_64 = GetContainerInstanceCurrentUserFeatures_64_0();
                    // Unlike the view models and the observer above, the specification is not
                    // pushed onto the local stack.
                    var b2BFreeUsageAllowedSpecification_53 = new DeepL.ViewModels.B2B.BlockUsage.B2BFreeUsageAllowedSpecification(iB2BAdminConfigurationHandling_125, iCurrentUserFeatures_64);
                    if (Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.B2B.BlockUsage.B2BFreeUsageAllowedSpecification\" instance anymore.");
                    }

                    _disposal_1_5.Push(localDisposals_53);

                    transientScopeDisposalLock_1_24.Wait();

                    try
                    {
                        transientScopeDisposal_1_23.AddRange(disposalList_53);
                    }
                    finally
                    {
                        _ = transientScopeDisposalLock_1_24.Release();
                    }

                    // Stored after registration, so callers on the fast path only ever see a fully
                    // registered specification.
                    _containerInstanceFieldB2BFreeUsageAllowedSpecification_1_80 = b2BFreeUsageAllowedSpecification_53;

                }
                catch (global::System.Exception exception)
                {
                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, localDisposals_53, disposalList_53);
                }
                finally
                {
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_81?.Release();
            }

            // Cleared only on the path where this call created the specification; an early return
            // or a throw leaves the lock field unchanged.
            _containerInstanceLock_1_81 = null;

            return _containerInstanceFieldB2BFreeUsageAllowedSpecification_1_80;
        }
    }
}
