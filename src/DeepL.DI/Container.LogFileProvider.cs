/*
 * Lazily creates one shared instance each of LogFileProvider, DateDateTimeSource,
 * StatsigStorageFolderProvider, UserFeaturesOverride, InstanceIdRepository, CurrentActiveWindow,
 * MainWindowStateViewModel and B2BAdminConfigurationHandling for the Container, then returns that
 * same object on every later call. Each of the eight getters uses a double-checked pattern: a read
 * of its cache field without locking, then a wait on its own lock, a second read, a disposed
 * check, construction from dependencies taken from other getters, another disposed check,
 * registration of the per-call disposal collections, and finally storing the instance. All of them
 * share the Disposed_1_2 flag, resolutionCounter_1_21, the _disposal_1_5 stack and
 * transientScopeDisposal_1_23 with its lock. Any failure during construction goes to
 * DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19, and the exception it returns is
 * thrown.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using MrMeeseeks.DIE;

namespace DeepL.DI
{
    internal sealed partial class Container
    {
        /// <summary>
        /// Returns the container's single LogFileProvider, built around the file system from
        /// GetContainerInstanceFileSystem_106_0; once it is cached, every call returns that same
        /// object without locking.
        /// </summary>
        private DeepL.ViewModels.App.LogFileProvider GetContainerInstanceLogFileProvider_115_0()
        {
            // localToDispose ends up in transientScopeDisposal_1_23 and disposableCollection in
            // _disposal_1_5; on failure both go to the error handler instead. Nothing is added to
            // either of them in this method, so both stay empty.
            List<object> localToDispose = new List<object>();
            ConcurrentStack<object> disposableCollection = new ConcurrentStack<object>();
            // A non-null field means construction already finished, because the field is assigned
            // only after both disposed checks and the disposal registration have succeeded.
            if (_containerInstanceFieldLogFileProvider_1_152 is not null)
            {
                return _containerInstanceFieldLogFileProvider_1_152;
            }
            // The lock is copied into a local because the field is set to null after the first
            // success. Example: T1 and T2 both find the cache empty and wait on lock L; T1 builds
            // the instance, releases L and nulls the field; T2 still holds its own reference to L,
            // gets it, returns the cached value at the inner check and releases L.
            var containerInstanceLock_1_153 = _containerInstanceLock_1_153;
            containerInstanceLock_1_153?.Wait();
            try
            {
                // Second check under the lock, so a thread that waited behind the creating thread
                // returns its result instead of building a second instance.
                if (_containerInstanceFieldLogFileProvider_1_152 is not null)
                {
                    return _containerInstanceFieldLogFileProvider_1_152;
                }

                // Once the container is disposed, no new instance is created, even though other
                // getters may still return instances that are already cached.
                if (Disposed_1_2)
                {
                    throw new ObjectDisposedException(
                        "global::DeepL.DI.Container",
                        $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.App.LogFileProvider\" instance anymore.");
                }
                try
                {
                    // The counter stays raised for as long as this resolution is in progress; the
                    // finally below lowers it again on both success and failure.
                    Interlocked.Increment(ref resolutionCounter_1_21);

                    // The cast selects the IFileSystem constructor parameter; if the file-system
                    // getter throws, control goes to the catch below and nothing is cached.
                    global::DeepL.ViewModels.App.LogFileProvider local = new global::DeepL.ViewModels.App.LogFileProvider((DeepL.Utilities.FileSystem.IFileSystem)GetContainerInstanceFileSystem_106_0());

                    // Disposal can start while the constructor runs; checking again here keeps an
                    // object created during disposal out of the cache.
                    if (Disposed_1_2)
                    {
                        throw new ObjectDisposedException(
                        "global::DeepL.DI.Container",
                        $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.App.LogFileProvider\" instance anymore.");
                    }

                    // Pushed even when empty, so the container's disposal stack gets one entry per
                    // successful resolution.
                    _disposal_1_5.Push(disposableCollection);
                    // Other resolutions can add to transientScopeDisposal_1_23 at the same time,
                    // so AddRange runs under its lock, and the finally releases that lock even if
                    // AddRange throws.
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(localToDispose);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    // Publishing happens last, so a thread on the fast path never sees an instance
                    // whose registration is incomplete.
                    _containerInstanceFieldLogFileProvider_1_152 = local;
                }
                catch (Exception e)
                {
                    // The handler gets the original exception together with the collections filled
                    // so far; this method throws whatever that call returns.
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(
                        this,
                        e,
                        disposableCollection,
                        localToDispose);
                }
                finally
                {
                    Interlocked.Decrement(ref resolutionCounter_1_21);
                    // Runs after the decrement so that DisposeUtility_0_0 sees the counter without
                    // this resolution counted in it.
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                // Releases the same lock object that was waited on, even if the field was nulled
                // in the meantime.
                containerInstanceLock_1_153?.Release();
            }
            // Reached only after this call has stored a new instance; the early return inside the
            // lock and the exception paths skip it, so after a failure the lock stays and the next
            // caller retries under it.
            _containerInstanceLock_1_153 = null;
            return _containerInstanceFieldLogFileProvider_1_152;
        }

        /// <summary>
        /// Returns the container's single DateDateTimeSource, built with its parameterless
        /// constructor under the same double-checked locking as the other getters.
        /// </summary>
        private DeepL.Utilities.DateDateTimeSource GetContainerInstanceDateDateTimeSource_116_0()
        {
            List<object> localToDispose = new List<object>();
            ConcurrentStack<object> disposableCollection = new ConcurrentStack<object>();
            if (_containerInstanceFieldDateDateTimeSource_1_154 is not null)
            {
                return _containerInstanceFieldDateDateTimeSource_1_154;
            }
            var containerInstanceLock_1_155 = _containerInstanceLock_1_155;
            containerInstanceLock_1_155?.Wait();
            try
            {
                if (_containerInstanceFieldDateDateTimeSource_1_154 is not null)
                {
                    return _containerInstanceFieldDateDateTimeSource_1_154;
                }

                if (Disposed_1_2)
                {
                    throw new ObjectDisposedException(
                        "global::DeepL.DI.Container",
                        $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Utilities.DateDateTimeSource\" instance anymore.");
                }
                try
                {
                    Interlocked.Increment(ref resolutionCounter_1_21);

                    // There are no dependencies, so the only failures possible here are the
                    // constructor itself or the disposed checks around it.
                    global::DeepL.Utilities.DateDateTimeSource local = new global::DeepL.Utilities.DateDateTimeSource();

                    if (Disposed_1_2)
                    {
                        throw new ObjectDisposedException(
                        "global::DeepL.DI.Container",
                        $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Utilities.DateDateTimeSource\" instance anymore.");
                    }

                    // disposableCollection is still empty at this point, since the new object is
                    // never pushed onto it.
                    _disposal_1_5.Push(disposableCollection);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(localToDispose);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    _containerInstanceFieldDateDateTimeSource_1_154 = local;
                }
                catch (Exception e)
                {
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(
                        this,
                        e,
                        disposableCollection,
                        localToDispose);
                }
                finally
                {
                    Interlocked.Decrement(ref resolutionCounter_1_21);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_155?.Release();
            }
            // Only the thread that built the instance clears the lock, so later calls skip waiting
            // altogether.
            _containerInstanceLock_1_155 = null;
            return _containerInstanceFieldDateDateTimeSource_1_154;
        }

        /// <summary>
        /// Returns the container's single StatsigStorageFolderProvider; unlike the other getters,
        /// it receives its dependency through a property set in an object initializer rather than
        /// through the constructor.
        /// </summary>
        private DeepL.Models.FeatureGates.StatsigStorageFolderProvider GetContainerInstanceStatsigStorageFolderProvider_118_0()
        {
            List<object> localToDispose = new List<object>();
            ConcurrentStack<object> disposableCollection = new ConcurrentStack<object>();
            if (_containerInstanceFieldStatsigStorageFolderProvider_1_156 is not null)
            {
                return _containerInstanceFieldStatsigStorageFolderProvider_1_156;
            }
            var containerInstanceLock_1_157 = _containerInstanceLock_1_157;
            containerInstanceLock_1_157?.Wait();
            try
            {
                if (_containerInstanceFieldStatsigStorageFolderProvider_1_156 is not null)
                {
                    return _containerInstanceFieldStatsigStorageFolderProvider_1_156;
                }

                if (Disposed_1_2)
                {
                    throw new ObjectDisposedException(
                        "global::DeepL.DI.Container",
                        $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.FeatureGates.StatsigStorageFolderProvider\" instance anymore.");
                }
                try
                {
                    Interlocked.Increment(ref resolutionCounter_1_21);

                    // This call runs while this method's lock is held, so the paths getter's own
                    // locking nests inside it; any exception it throws reaches the catch below.
                    global::DeepL.ViewModels.App.AppSpecificPaths local_1 = GetContainerInstanceAppSpecificPaths_87_0();

                    // The property is assigned right after the parameterless constructor runs, so
                    // the constructor itself cannot see AppSpecificPaths yet.
                    global::DeepL.Models.FeatureGates.StatsigStorageFolderProvider local = new global::DeepL.Models.FeatureGates.StatsigStorageFolderProvider
                    {
                        AppSpecificPaths = (DeepL.Models.App.IAppSpecificPaths)local_1,
                    };

                    if (Disposed_1_2)
                    {
                        throw new ObjectDisposedException(
                        "global::DeepL.DI.Container",
                        $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.FeatureGates.StatsigStorageFolderProvider\" instance anymore.");
                    }

                    _disposal_1_5.Push(disposableCollection);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(localToDispose);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    // The object is stored only after its property has been set and both disposed
                    // checks have passed.
                    _containerInstanceFieldStatsigStorageFolderProvider_1_156 = local;
                }
                catch (Exception e)
                {
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(
                        this,
                        e,
                        disposableCollection,
                        localToDispose);
                }
                finally
                {
                    Interlocked.Decrement(ref resolutionCounter_1_21);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_157?.Release();
            }
            _containerInstanceLock_1_157 = null;
            return _containerInstanceFieldStatsigStorageFolderProvider_1_156;
        }

        /// <summary>
        /// Returns the container's single UserFeaturesOverride, created without arguments and
        /// cached.
        /// </summary>
        private DeepL.ViewModels.HiddenMenu.UserFeaturesOverride.UserFeaturesOverride GetContainerInstanceUserFeaturesOverride_119_0()
        {
            List<object> localToDispose = new List<object>();
            ConcurrentStack<object> disposableCollection = new ConcurrentStack<object>();
            if (_containerInstanceFieldUserFeaturesOverride_1_158 is not null)
            {
                return _containerInstanceFieldUserFeaturesOverride_1_158;
            }
            var containerInstanceLock_1_159 = _containerInstanceLock_1_159;
            containerInstanceLock_1_159?.Wait();
            try
            {
                if (_containerInstanceFieldUserFeaturesOverride_1_158 is not null)
                {
                    return _containerInstanceFieldUserFeaturesOverride_1_158;
                }

                if (Disposed_1_2)
                {
                    throw new ObjectDisposedException(
                        "global::DeepL.DI.Container",
                        $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.HiddenMenu.UserFeaturesOverride.UserFeaturesOverride\" instance anymore.");
                }
                try
                {
                    Interlocked.Increment(ref resolutionCounter_1_21);

                    // The object is not pushed onto disposableCollection, so no disposal entry for
                    // it is recorded here.
                    global::DeepL.ViewModels.HiddenMenu.UserFeaturesOverride.UserFeaturesOverride local = new global::DeepL.ViewModels.HiddenMenu.UserFeaturesOverride.UserFeaturesOverride();

                    if (Disposed_1_2)
                    {
                        throw new ObjectDisposedException(
                        "global::DeepL.DI.Container",
                        $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.HiddenMenu.UserFeaturesOverride.UserFeaturesOverride\" instance anymore.");
                    }

                    _disposal_1_5.Push(disposableCollection);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(localToDispose);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    // Assigned last, while the lock is still held, so the inner check of a waiting
                    // thread will find it.
                    _containerInstanceFieldUserFeaturesOverride_1_158 = local;
                }
                catch (Exception e)
                {
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(
                        this,
                        e,
                        disposableCollection,
                        localToDispose);
                }
                finally
                {
                    Interlocked.Decrement(ref resolutionCounter_1_21);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_159?.Release();
            }
            _containerInstanceLock_1_159 = null;
            return _containerInstanceFieldUserFeaturesOverride_1_158;
        }

        /// <summary>
        /// Returns the container's single InstanceIdRepository, built from the registry manager,
        /// the logger and a deferred factory for IAppInfo.
        /// </summary>
        private DeepL.Models.InstanceId.InstanceIdRepository GetContainerInstanceInstanceIdRepository_120_0()
        {
            List<object> localToDispose = new List<object>();
            ConcurrentStack<object> disposableCollection = new ConcurrentStack<object>();
            if (_containerInstanceFieldInstanceIdRepository_1_160 is not null)
            {
                return _containerInstanceFieldInstanceIdRepository_1_160;
            }
            var containerInstanceLock_1_161 = _containerInstanceLock_1_161;
            containerInstanceLock_1_161?.Wait();
            try
            {
                if (_containerInstanceFieldInstanceIdRepository_1_160 is not null)
                {
                    return _containerInstanceFieldInstanceIdRepository_1_160;
                }

                if (Disposed_1_2)
                {
                    throw new ObjectDisposedException(
                        "global::DeepL.DI.Container",
                        $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.InstanceId.InstanceIdRepository\" instance anymore.");
                }
                try
                {
                    Interlocked.Increment(ref resolutionCounter_1_21);

                    // The registry manager and logger are resolved in this order before the
                    // repository is built; if either getter throws, the repository is neither
                    // built nor cached.
                    global::DeepL.Utilities.Registry.RegistryManager local_1 = GetContainerInstanceRegistryManager_208_0();

                    global::DeepL.Utilities.Logging.Logger local_2 = GetContainerInstanceLogger_34_0();

                    // Runs only when the Lazy below is first read, which may be well after this
                    // method has returned, so it repeats the disposed checks and counter handling
                    // on its own.
                    System.Func<global::DeepL.Models.App.IAppInfo> bindFunctionTemp = () =>
                    {
                        // These are new collections, separate from the outer method's, so objects
                        // made for IAppInfo are tracked and registered at the time the factory
                        // runs.
                        List<object> localToDispose = new List<object>();
                        ConcurrentStack<object> disposableCollection = new ConcurrentStack<object>();

                        // If the container has been disposed before the Lazy is first read,
                        // reading it throws here instead of creating IAppInfo.
                        if (Disposed_1_2)
                        {
                            throw new ObjectDisposedException(
                            "global::DeepL.DI.Container",
                            $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.App.IAppInfo\" instance anymore.");
                        }
                        try
                        {
                            Interlocked.Increment(ref resolutionCounter_1_21);

                            // CreateIAppInfo_269_2 receives both collections and may add the
                            // objects it creates to them; they are registered or handed to the
                            // error handler below.
                            global::DeepL.Models.App.IAppInfo result_1 = CreateIAppInfo_269_2(disposableCollection, localToDispose);

                            if (Disposed_1_2)
                            {
                                throw new ObjectDisposedException(
                                    "global::DeepL.DI.Container",
                                    $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.App.IAppInfo\" instance anymore.");
                            }

                            // Registration happens only when the factory runs, not when the
                            // repository is built.
                            _disposal_1_5.Push(disposableCollection);
                            transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                transientScopeDisposal_1_23.AddRange(localToDispose);
                            }
                            finally
                            {
                                transientScopeDisposalLock_1_24.Release();
                            }
                            // Nothing caches the result here; keeping a single value is left to
                            // the Lazy wrapper.
                            return result_1;
                        }
                        catch (Exception e)
                        {
                            // An exception thrown here surfaces at the first read of the Lazy's
                            // Value, not during construction of the repository.
                            throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(
                                this,
                                e,
                                disposableCollection,
                                localToDispose);
                        }
                        finally
                        {
                            Interlocked.Decrement(ref resolutionCounter_1_21);
                            DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    };

                    // With only a factory, Lazy<T> runs it at most once in a thread-safe way and
                    // stores its result; if the factory throws, the same exception is rethrown on
                    // later reads.
                    System.Lazy<DeepL.Models.App.IAppInfo> local_3_0_0 = new System.Lazy<DeepL.Models.App.IAppInfo>(bindFunctionTemp);
                    // The casts select the IRegistryManager and ILogger parameters; the Lazy is
                    // passed as it is.
                    global::DeepL.Models.InstanceId.InstanceIdRepository local = new global::DeepL.Models.InstanceId.InstanceIdRepository((DeepL.Utilities.Registry.IRegistryManager)local_1, (DeepL.Utilities.Logging.ILogger)local_2, local_3_0_0);

                    if (Disposed_1_2)
                    {
                        throw new ObjectDisposedException(
                        "global::DeepL.DI.Container",
                        $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.InstanceId.InstanceIdRepository\" instance anymore.");
                    }

                    _disposal_1_5.Push(disposableCollection);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(localToDispose);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    // At this point the IAppInfo factory has normally not run yet; the repository
                    // is cached either way.
                    _containerInstanceFieldInstanceIdRepository_1_160 = local;
                }
                catch (Exception e)
                {
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(
                        this,
                        e,
                        disposableCollection,
                        localToDispose);
                }
                finally
                {
                    Interlocked.Decrement(ref resolutionCounter_1_21);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_161?.Release();
            }
            _containerInstanceLock_1_161 = null;
            return _containerInstanceFieldInstanceIdRepository_1_160;
        }

        /// <summary>
        /// Returns the container's single CurrentActiveWindow, created without arguments and
        /// cached.
        /// </summary>
        private DeepL.Views.MainWindow.CurrentActiveWindow GetContainerInstanceCurrentActiveWindow_121_0()
        {
            List<object> localToDispose = new List<object>();
            ConcurrentStack<object> disposableCollection = new ConcurrentStack<object>();
            if (_containerInstanceFieldCurrentActiveWindow_1_162 is not null)
            {
                return _containerInstanceFieldCurrentActiveWindow_1_162;
            }
            var containerInstanceLock_1_163 = _containerInstanceLock_1_163;
            containerInstanceLock_1_163?.Wait();
            try
            {
                if (_containerInstanceFieldCurrentActiveWindow_1_162 is not null)
                {
                    return _containerInstanceFieldCurrentActiveWindow_1_162;
                }

                if (Disposed_1_2)
                {
                    throw new ObjectDisposedException(
                        "global::DeepL.DI.Container",
                        $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.MainWindow.CurrentActiveWindow\" instance anymore.");
                }
                try
                {
                    Interlocked.Increment(ref resolutionCounter_1_21);

                    // The object is created inside the counter and disposal bracket like the other
                    // getters, although it has no dependencies to resolve.
                    global::DeepL.Views.MainWindow.CurrentActiveWindow local = new global::DeepL.Views.MainWindow.CurrentActiveWindow();

                    if (Disposed_1_2)
                    {
                        throw new ObjectDisposedException(
                        "global::DeepL.DI.Container",
                        $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.MainWindow.CurrentActiveWindow\" instance anymore.");
                    }

                    _disposal_1_5.Push(disposableCollection);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(localToDispose);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    // After this assignment, every later call returns the object from the fast
                    // path.
                    _containerInstanceFieldCurrentActiveWindow_1_162 = local;
                }
                catch (Exception e)
                {
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(
                        this,
                        e,
                        disposableCollection,
                        localToDispose);
                }
                finally
                {
                    Interlocked.Decrement(ref resolutionCounter_1_21);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_163?.Release();
            }
            _containerInstanceLock_1_163 = null;
            return _containerInstanceFieldCurrentActiveWindow_1_162;
        }

        /// <summary>
        /// Returns the container's single MainWindowStateViewModel, built from eight dependencies;
        /// unlike most getters here, it also registers the new instance for disposal.
        /// </summary>
        private DeepL.ViewModels.MainWindow.MainWindowStateViewModel GetContainerInstanceMainWindowStateViewModel_124_0()
        {
            List<object> localToDispose = new List<object>();
            ConcurrentStack<object> disposableCollection = new ConcurrentStack<object>();
            if (_containerInstanceFieldMainWindowStateViewModel_1_164 is not null)
            {
                return _containerInstanceFieldMainWindowStateViewModel_1_164;
            }
            var containerInstanceLock_1_165 = _containerInstanceLock_1_165;
            containerInstanceLock_1_165?.Wait();
            try
            {
                if (_containerInstanceFieldMainWindowStateViewModel_1_164 is not null)
                {
                    return _containerInstanceFieldMainWindowStateViewModel_1_164;
                }

                if (Disposed_1_2)
                {
                    throw new ObjectDisposedException(
                        "global::DeepL.DI.Container",
                        $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MainWindow.MainWindowStateViewModel\" instance anymore.");
                }
                try
                {
                    Interlocked.Increment(ref resolutionCounter_1_21);

                    // WindowConfigurationHandling is created directly, around the options
                    // repository, rather than fetched from a caching getter, so it exists only
                    // inside this view model.
                    global::DeepL.Persistence.Option.Handling.WindowConfigurationHandling local_1 = new global::DeepL.Persistence.Option.Handling.WindowConfigurationHandling((DeepL.Persistence.IRepository<global::DeepL.Persistence.Option.Entities.Options>)GetContainerInstanceOptionsRepository_107_0());

                    // The dependencies are resolved one by one in this order; if any getter
                    // throws, the later ones are not called and the catch receives the exception.
                    global::DeepL.Views.Scheduling.DispatcherSchedulerOwner local_2 = GetContainerInstanceDispatcherSchedulerOwner_49_0();

                    global::DeepL.Models.Oidc.CurrentUserFeatures local_3 = GetContainerInstanceCurrentUserFeatures_64_0();

                    global::DeepL.Utilities.Events.EventAggregator local_4 = GetContainerInstanceEventAggregator_61_0();

                    global::DeepL.ViewModels.MainWindow.MainWindowTabSelector local_5 = GetContainerInstanceMainWindowTabSelector_211_0();

                    global::DeepL.Views.FeatureIntroduction.Assistant.DisplayAssistantFeatureIntroduction local_6 = GetContainerInstanceDisplayAssistantFeatureIntroduction_212_0();

                    global::DeepL.Models.Configuration.AppConfigurationRegistry local_7 = GetContainerInstanceAppConfigurationRegistry_30_0();

                    global::DeepL.Models.Configuration.AppConfiguration local_8 = GetContainerInstanceAppConfiguration_29_0();

                    // Each cast selects the matching interface parameter of the constructor:
                    // window configuration, main scheduler, user features, event publisher, tab
                    // selector, assistant introduction, configuration registry and configuration.
                    global::DeepL.ViewModels.MainWindow.MainWindowStateViewModel local = new global::DeepL.ViewModels.MainWindow.MainWindowStateViewModel((DeepL.Models.OptionsHandling.IWindowConfigurationHandling)local_1, (DeepL.Utilities.Scheduling.IHaveMainScheduler)local_2, (DeepL.Models.Oidc.Api.ICurrentUserFeatures)local_3, (DeepL.Utilities.Events.IEventPublisher)local_4, (DeepL.ViewModels.MainWindow.IMainWindowTabSelector)local_5, (DeepL.ViewModels.FeatureIntroduction.Display.IDisplayAssistantFeatureIntroduction)local_6, (DeepL.Models.Configuration.IAppConfigurationRegistry)local_7, (DeepL.Models.Configuration.IAppConfiguration)local_8);
                    // The instance is pushed before the second disposed check, so if that check
                    // throws, the error handler receives a collection that already holds it.
                    disposableCollection.Push(local);

                    if (Disposed_1_2)
                    {
                        throw new ObjectDisposedException(
                        "global::DeepL.DI.Container",
                        $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MainWindow.MainWindowStateViewModel\" instance anymore.");
                    }

                    // On success, this hands the collection holding the view model to the
                    // container's disposal stack.
                    _disposal_1_5.Push(disposableCollection);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(localToDispose);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    // The instance is cached only after it has been registered through
                    // _disposal_1_5.
                    _containerInstanceFieldMainWindowStateViewModel_1_164 = local;
                }
                catch (Exception e)
                {
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(
                        this,
                        e,
                        disposableCollection,
                        localToDispose);
                }
                finally
                {
                    Interlocked.Decrement(ref resolutionCounter_1_21);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_165?.Release();
            }
            _containerInstanceLock_1_165 = null;
            return _containerInstanceFieldMainWindowStateViewModel_1_164;
        }

        /// <summary>
        /// Returns the container's single B2BAdminConfigurationHandling, built from the app
        /// configuration and its registry, and registered for disposal.
        /// </summary>
        private DeepL.Models.B2B.B2BAdminConfigurationHandling GetContainerInstanceB2BAdminConfigurationHandling_125_0()
        {
            List<object> localToDispose = new List<object>();
            ConcurrentStack<object> disposableCollection = new ConcurrentStack<object>();
            if (_containerInstanceFieldB2BAdminConfigurationHandling_1_166 is not null)
            {
                return _containerInstanceFieldB2BAdminConfigurationHandling_1_166;
            }
            var containerInstanceLock_1_167 = _containerInstanceLock_1_167;
            containerInstanceLock_1_167?.Wait();
            try
            {
                if (_containerInstanceFieldB2BAdminConfigurationHandling_1_166 is not null)
                {
                    return _containerInstanceFieldB2BAdminConfigurationHandling_1_166;
                }

                if (Disposed_1_2)
                {
                    throw new ObjectDisposedException(
                        "global::DeepL.DI.Container",
                        $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.B2B.B2BAdminConfigurationHandling\" instance anymore.");
                }
                try
                {
                    Interlocked.Increment(ref resolutionCounter_1_21);

                    // AppConfiguration is resolved before AppConfigurationRegistry, the reverse of
                    // the order used for MainWindowStateViewModel; each getter caches its result,
                    // so both callers get the same objects.
                    global::DeepL.Models.Configuration.AppConfiguration local_1 = GetContainerInstanceAppConfiguration_29_0();

                    global::DeepL.Models.Configuration.AppConfigurationRegistry local_2 = GetContainerInstanceAppConfigurationRegistry_30_0();

                    global::DeepL.Models.B2B.B2BAdminConfigurationHandling local = new global::DeepL.Models.B2B.B2BAdminConfigurationHandling((DeepL.Models.Configuration.IAppConfiguration)local_1, (DeepL.Models.Configuration.IAppConfigurationRegistry)local_2);
                    // Placing the instance in disposableCollection is what makes the push to
                    // _disposal_1_5 below carry it.
                    disposableCollection.Push(local);

                    if (Disposed_1_2)
                    {
                        throw new ObjectDisposedException(
                        "global::DeepL.DI.Container",
                        $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.B2B.B2BAdminConfigurationHandling\" instance anymore.");
                    }

                    _disposal_1_5.Push(disposableCollection);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(localToDispose);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    // After this assignment, the instance is returned from the fast path, and the
                    // lock field is cleared below.
                    _containerInstanceFieldB2BAdminConfigurationHandling_1_166 = local;
                }
                catch (Exception e)
                {
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(
                        this,
                        e,
                        disposableCollection,
                        localToDispose);
                }
                finally
                {
                    Interlocked.Decrement(ref resolutionCounter_1_21);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_167?.Release();
            }
            // Clearing the lock only after success means that a failed construction leaves later
            // callers serialized behind the same lock.
            _containerInstanceLock_1_167 = null;
            return _containerInstanceFieldB2BAdminConfigurationHandling_1_166;
        }
    }
}
