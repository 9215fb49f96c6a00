/*
 * Lazily creates and caches five container-wide instances: current-user features, shortcut
 * preference handling, developer options, the assistant location and feature usage history. Each
 * getter returns its cached field when it is already set. Otherwise it waits on a per-instance
 * lock object, checks the field again, throws ObjectDisposedException if the container is
 * disposed, and builds the instance from dependencies obtained through other cached getters. While
 * a build runs it counts itself in resolutionCounter_1_21, then registers its disposal collections
 * with the container's shared _disposal_1_5 stack and transient list. After the first successful
 * build the lock field is cleared, so later calls use only the lock-free check.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace DeepL.DI;

internal sealed partial class Container
{
    /// <summary>
    /// Returns the single CurrentUserFeatures of this container, built on first call from the
    /// cached Logger and CurrentUser. Concurrent first callers are serialized by
    /// _containerInstanceLock_1_101, and all of them receive the same instance.
    /// </summary>
    private DeepL.Models.Oidc.CurrentUserFeatures GetContainerInstanceCurrentUserFeatures_64_0()
    {
        // Per-call collections are allocated before the fast path, so a cached hit still pays for
        // two small allocations. innerDisposal gathers what this call builds for later disposal,
        // and disposalData is appended to the shared transient list.
        List<object> disposalData = new List<object>();
        ConcurrentStack<object> innerDisposal = new ConcurrentStack<object>();
        // The lock-free fast path works because the field is written only once, after every
        // registration step has succeeded.
        if(this._containerInstanceFieldCurrentUserFeatures_1_100 is not null)
        {
            return _containerInstanceFieldCurrentUserFeatures_1_100;
        }
        // Reading the lock into a local means Wait and Release act on the same object even if
        // another thread nulls the field in between.
        var containerInstanceLock_1_101 = _containerInstanceLock_1_101;
        // A null lock means a build already finished. The field was set before the lock was
        // cleared, so the recheck below then returns it without locking.
        containerInstanceLock_1_101?.Wait();
        try
        {
            // Second check: another caller may have finished the build while this one waited on
            // the lock.
            if(this._containerInstanceFieldCurrentUserFeatures_1_100 is not null)
            {
                return _containerInstanceFieldCurrentUserFeatures_1_100;
            }
            if(Disposed_1_2)
            {
                throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Oidc.CurrentUserFeatures\" instance anymore.");
            }
            try
            {
                // The counter records resolutions in flight. The finally block decrements it on
                // every path, including exceptions.
                System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // Each dependency getter follows the same pattern with its own lock, so nested
                // first-time builds each take and release a separate lock.
                DeepL.Utilities.Logging.Logger logger = GetContainerInstanceLogger_34_0();
                DeepL.Models.Oidc.CurrentUser currentUser = GetContainerInstanceCurrentUser_44_0();
                DeepL.Models.Oidc.CurrentUserFeatures resolved = new DeepL.Models.Oidc.CurrentUserFeatures(logger, currentUser);
                // The new instance goes on this call's stack so that it can be handed to the
                // exception handler if a later step throws.
                innerDisposal.Push(resolved);
                // Disposal may have started while dependencies were being built. Throwing here
                // sends the new instance to the catch block instead of caching it.
                if(Disposed_1_2)
                {
                    throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Oidc.CurrentUserFeatures\" instance anymore.");
                }
                // The call's whole disposal stack is registered with the container only after the
                // disposed recheck has passed.
                _disposal_1_5.Push(innerDisposal);
                // The shared transient list is only touched while transientScopeDisposalLock_1_24
                // is held, because many getters append to it.
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(disposalData);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                // Published last, so a caller on the lock-free path never sees an instance whose
                // registration failed.
                _containerInstanceFieldCurrentUserFeatures_1_100 = resolved;
            }
            catch(System.Exception exception)
            {
                // The exception, this call's stack and disposalData go to the disposal helper, and
                // whatever it returns is thrown in place of the original.
                throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, innerDisposal, disposalData);
            }
            finally
            {
                System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                // Runs after the decrement on success and failure alike, passing the disposed
                // flag, the updated counter and releaseDisposeAsync_1_22 to the helper.
                MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            // The local copy is released even when the early return or an exception leaves the try
            // block.
            containerInstanceLock_1_101?.Release();
        }
        // Reached only after a successful build; early returns and throws skip it. Nulling the
        // lock lets every later caller skip locking.
        _containerInstanceLock_1_101 = null;
        return _containerInstanceFieldCurrentUserFeatures_1_100;
    }

    /// <summary>
    /// Returns the container's single ShortcutPreferencesHandling, built once from the cached
    /// OptionsRepository and ReservedShortcuts under _containerInstanceLock_1_103. It follows the
    /// same publish-last, lock-then-clear sequence as the other getters here.
    /// </summary>
    private DeepL.Persistence.Option.Handling.ShortcutPreferencesHandling GetContainerInstanceShortcutPreferencesHandling_65_0()
    {
        List<object> disposalData = new List<object>();
        ConcurrentStack<object> innerDisposal = new ConcurrentStack<object>();
        if(this._containerInstanceFieldShortcutPreferencesHandling_1_102 is not null)
        {
            return _containerInstanceFieldShortcutPreferencesHandling_1_102;
        }
        var containerInstanceLock_1_103 = _containerInstanceLock_1_103;
        containerInstanceLock_1_103?.Wait();
        try
        {
            if(this._containerInstanceFieldShortcutPreferencesHandling_1_102 is not null)
            {
                return _containerInstanceFieldShortcutPreferencesHandling_1_102;
            }
            if(Disposed_1_2)
            {
                throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Persistence.Option.Handling.ShortcutPreferencesHandling\" instance anymore.");
            }
            try
            {
                System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // Both dependencies are resolved before construction, and either may be built for
                // the first time here. If one throws, nothing of this instance has been cached
                // yet.
                DeepL.Persistence.Option.OptionsRepository optionsRepository = GetContainerInstanceOptionsRepository_107_0();
                DeepL.Models.Shortcuts.ReservedShortcuts reservedShortcuts = GetContainerInstanceReservedShortcuts_142_0();
                DeepL.Persistence.Option.Handling.ShortcutPreferencesHandling resolved = new DeepL.Persistence.Option.Handling.ShortcutPreferencesHandling(optionsRepository, reservedShortcuts);
                // Pushed before the disposed recheck so that a late disposal still passes the
                // built handler to the exception helper.
                innerDisposal.Push(resolved);
                if(Disposed_1_2)
                {
                    throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Persistence.Option.Handling.ShortcutPreferencesHandling\" instance anymore.");
                }
                _disposal_1_5.Push(innerDisposal);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(disposalData);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                // Cached only after the registration steps succeed. If one of them throws, the
                // field stays null and a later call retries the whole build.
                _containerInstanceFieldShortcutPreferencesHandling_1_102 = resolved;
            }
            catch(System.Exception exception)
            {
                throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, innerDisposal, disposalData);
            }
            finally
            {
                System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_103?.Release();
        }
        // Cleared outside the lock, after its release, and only on the success path.
        _containerInstanceLock_1_103 = null;
        return _containerInstanceFieldShortcutPreferencesHandling_1_102;
    }

    /// <summary>
    /// Returns the container's single DeveloperOptions. Its repository is passed as a Lazy, so the
    /// repository is created only when DeveloperOptions first reads Value, not when this getter
    /// runs. AppSpecificPaths, Logger and FileSystem come from their cached getters.
    /// </summary>
    private DeepL.Persistence.DeveloperOptions.DeveloperOptions GetContainerInstanceDeveloperOptions_66_0()
    {
        List<object> disposalData = new List<object>();
        ConcurrentStack<object> innerDisposal = new ConcurrentStack<object>();
        if(this._containerInstanceFieldDeveloperOptions_1_104 is not null)
        {
            return _containerInstanceFieldDeveloperOptions_1_104;
        }
        var containerInstanceLock_1_105 = _containerInstanceLock_1_105;
        containerInstanceLock_1_105?.Wait();
        try
        {
            if(this._containerInstanceFieldDeveloperOptions_1_104 is not null)
            {
                return _containerInstanceFieldDeveloperOptions_1_104;
            }
            if(Disposed_1_2)
            {
                throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Persistence.DeveloperOptions.DeveloperOptions\" instance anymore.");
            }
            try
            {
                System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // System.Lazy with a factory defaults to ExecutionAndPublication mode, so the
                // factory runs at most once under concurrent Value reads. An exception it throws
                // is cached and rethrown on later reads.
                System.Lazy<DeepL.Persistence.DeveloperOptions.IDeveloperOptionsRepository> lazyRepository = new System.Lazy<DeepL.Persistence.DeveloperOptions.IDeveloperOptionsRepository>(() =>
                {
                    // The factory keeps its own disposal collections because it may run long after
                    // this getter has returned.
                    List<object> lazyDisposalData = new List<object>();
                    ConcurrentStack<object> lazyInnerDisposal = new ConcurrentStack<object>();
                    // Checked when Value is first read, not at construction, so reading Value
                    // after the container is disposed throws ObjectDisposedException.
                    if(Disposed_1_2)
                    {
                        throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Persistence.DeveloperOptions.IDeveloperOptionsRepository\" instance anymore.");
                    }
                    try
                    {
                        // The factory counts itself as a resolution in flight on its own, because
                        // by then the outer getter's count may already be released.
                        System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                        // The creator receives the lazy's collections, so whatever it records
                        // there is registered or handed to the exception helper with this
                        // factory's result.
                        DeepL.Persistence.DeveloperOptions.IDeveloperOptionsRepository repository = CreateIDeveloperOptionsRepository_180_2(lazyInnerDisposal, lazyDisposalData);
                        if(Disposed_1_2)
                        {
                            throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Persistence.DeveloperOptions.IDeveloperOptionsRepository\" instance anymore.");
                        }
                        // Registration happens only when the factory actually runs; if Value is
                        // never read, nothing is added to the container's stack.
                        _disposal_1_5.Push(lazyInnerDisposal);
                        transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            transientScopeDisposal_1_23.AddRange(lazyDisposalData);
                        }
                        finally
                        {
                            transientScopeDisposalLock_1_24.Release();
                        }
                        return repository;
                    }
                    catch(System.Exception exception)
                    {
                        // A failure inside the factory is passed to the disposal helper with the
                        // lazy's own collections, and the result is thrown from Value.
                        throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, lazyInnerDisposal, lazyDisposalData);
                    }
                    finally
                    {
                        System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                        MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                    }
                });
                DeepL.ViewModels.App.AppSpecificPaths appSpecificPaths = GetContainerInstanceAppSpecificPaths_87_0();
                DeepL.Utilities.Logging.Logger logger = GetContainerInstanceLogger_34_0();
                DeepL.Utilities.FileSystem.FileSystem fileSystem = GetContainerInstanceFileSystem_106_0();
                // The Lazy is handed over unevaluated, so building DeveloperOptions does not
                // trigger repository creation.
                DeepL.Persistence.DeveloperOptions.DeveloperOptions resolved = new DeepL.Persistence.DeveloperOptions.DeveloperOptions(lazyRepository, appSpecificPaths, logger, fileSystem);
                if(Disposed_1_2)
                {
                    throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Persistence.DeveloperOptions.DeveloperOptions\" instance anymore.");
                }
                // innerDisposal is registered here even though nothing in this method pushes onto
                // it; the repository travels on the lazy's stack instead.
                _disposal_1_5.Push(innerDisposal);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(disposalData);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                _containerInstanceFieldDeveloperOptions_1_104 = resolved;
            }
            catch(System.Exception exception)
            {
                throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, innerDisposal, disposalData);
            }
            finally
            {
                System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_105?.Release();
        }
        _containerInstanceLock_1_105 = null;
        return _containerInstanceFieldDeveloperOptions_1_104;
    }

    /// <summary>
    /// Returns the container's single CurrentAssistantLocation. It has no dependencies and is built
    /// with its parameterless constructor under _containerInstanceLock_1_107.
    /// </summary>
    private DeepL.ViewModels.Assistant.CurrentAssistantLocation GetContainerInstanceCurrentAssistantLocation_67_0()
    {
        List<object> disposalData = new List<object>();
        ConcurrentStack<object> innerDisposal = new ConcurrentStack<object>();
        if(this._containerInstanceFieldCurrentAssistantLocation_1_106 is not null)
        {
            return _containerInstanceFieldCurrentAssistantLocation_1_106;
        }
        var containerInstanceLock_1_107 = _containerInstanceLock_1_107;
        containerInstanceLock_1_107?.Wait();
        try
        {
            if(this._containerInstanceFieldCurrentAssistantLocation_1_106 is not null)
            {
                return _containerInstanceFieldCurrentAssistantLocation_1_106;
            }
            if(Disposed_1_2)
            {
                throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Assistant.CurrentAssistantLocation\" instance anymore.");
            }
            try
            {
                System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // Nothing is pushed onto innerDisposal, so the stack registered below is empty on
                // this path.
                DeepL.ViewModels.Assistant.CurrentAssistantLocation resolved = new DeepL.ViewModels.Assistant.CurrentAssistantLocation();
                // Even with no dependencies, disposal can begin between the first disposed check
                // and this point, so the recheck stays.
                if(Disposed_1_2)
                {
                    throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Assistant.CurrentAssistantLocation\" instance anymore.");
                }
                _disposal_1_5.Push(innerDisposal);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(disposalData);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                // Same publish-last rule as the other getters: the field is assigned after
                // registration, and only then is the lock nulled.
                _containerInstanceFieldCurrentAssistantLocation_1_106 = resolved;
            }
            catch(System.Exception exception)
            {
                throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, innerDisposal, disposalData);
            }
            finally
            {
                System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_107?.Release();
        }
        _containerInstanceLock_1_107 = null;
        return _containerInstanceFieldCurrentAssistantLocation_1_106;
    }

    /// <summary>
    /// Returns the container's single FeatureUsageHistory. It is built from a new database
    /// repository plus the cached Logger, DateTimeOffsetSource and CurrentUser. The repository is
    /// created here rather than through a getter of its own, and it is created only on this first
    /// build.
    /// </summary>
    private DeepL.Persistence.FeatureUsageHistory.FeatureUsageHistory GetContainerInstanceFeatureUsageHistory_68_0()
    {
        List<object> disposalData = new List<object>();
        ConcurrentStack<object> innerDisposal = new ConcurrentStack<object>();
        if(this._containerInstanceFieldFeatureUsageHistory_1_108 is not null)
        {
            return _containerInstanceFieldFeatureUsageHistory_1_108;
        }
        var containerInstanceLock_1_109 = _containerInstanceLock_1_109;
        containerInstanceLock_1_109?.Wait();
        try
        {
            if(this._containerInstanceFieldFeatureUsageHistory_1_108 is not null)
            {
                return _containerInstanceFieldFeatureUsageHistory_1_108;
            }
            if(Disposed_1_2)
            {
                throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Persistence.FeatureUsageHistory.FeatureUsageHistory\" instance anymore.");
            }
            try
            {
                System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                DeepL.ViewModels.App.AppSpecificPaths appSpecificPaths = GetContainerInstanceAppSpecificPaths_87_0();
                DeepL.Utilities.Logging.Logger logger = GetContainerInstanceLogger_34_0();
                DeepL.Utilities.FileSystem.FileSystem fileSystem = GetContainerInstanceFileSystem_106_0();
                // The repository takes only AppSpecificPaths in its constructor. Logger and
                // FileSystem are assigned as properties right after, before it is used anywhere.
                DeepL.Persistence.FeatureUsageHistory.FeatureUsageHistoryDatabaseRepository databaseRepository = new DeepL.Persistence.FeatureUsageHistory.FeatureUsageHistoryDatabaseRepository(appSpecificPaths);
                databaseRepository.Logger = logger;
                databaseRepository.FileSystem = fileSystem;
                // Passed on as IDatabaseRepository of FeatureUsageHistoryItem; this typed variable
                // is what gets pushed and injected.
                DeepL.Persistence.IDatabaseRepository<DeepL.Models.FeatureUsageHistory.FeatureUsageHistoryItem> repository = databaseRepository;
                // Pushed immediately after creation, so if any later dependency getter or the
                // constructor throws, the repository is handed to the exception helper.
                innerDisposal.Push(repository);
                DeepL.Utilities.DateTimeOffsetSource dateTimeOffsetSource = GetContainerInstanceDateTimeOffsetSource_114_0();
                DeepL.Models.Oidc.CurrentUser currentUser = GetContainerInstanceCurrentUser_44_0();
                // Logger is reused for both the repository and FeatureUsageHistory, so both share
                // the container's single Logger instance.
                DeepL.Persistence.FeatureUsageHistory.FeatureUsageHistory resolved = new DeepL.Persistence.FeatureUsageHistory.FeatureUsageHistory(repository, logger, dateTimeOffsetSource, currentUser);
                if(Disposed_1_2)
                {
                    throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Persistence.FeatureUsageHistory.FeatureUsageHistory\" instance anymore.");
                }
                _disposal_1_5.Push(innerDisposal);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(disposalData);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                // Cached only after the repository's stack has been registered, so the repository
                // is tracked for disposal whenever the instance is visible.
                _containerInstanceFieldFeatureUsageHistory_1_108 = resolved;
            }
            catch(System.Exception exception)
            {
                throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, innerDisposal, disposalData);
            }
            finally
            {
                System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_109?.Release();
        }
        _containerInstanceLock_1_109 = null;
        // After the first success, this field alone answers every later call; the lock and the
        // construction path are not used again.
        return _containerInstanceFieldFeatureUsageHistory_1_108;
    }
}
