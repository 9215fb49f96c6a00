/*
 * Lazily builds and caches seven container-wide instances: two feature-modal page view models,
 * three statistics services, a statistics retry policy and the main-window title view model. Every
 * getter uses the same pattern. A lock-free fast path returns the cached field. Otherwise the
 * getter takes a per-instance lock, checks the field again, and checks the container's disposed
 * flag before and after construction. While it runs, it keeps the shared resolution counter
 * raised, and on success it registers its local disposal stack and tracking list with the
 * container. When the first creation succeeds, the getter drops its lock, so later calls never
 * block.
 */
using System.Collections.Generic;
using DeepL.Models.Oidc;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Statistics;
using DeepL.Persistence.Option.Handling;
using DeepL.Rpc.Statistics;
using DeepL.Rpc.Statistics.Resilience;
using DeepL.ViewModels.FeaturesModal;
using DeepL.ViewModels.MainWindow;
using DeepL.Utilities.Events;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Shell;
using DeepL.Views.Scheduling;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.DI;

internal sealed partial class Container
{
    /// <summary>
    /// Returns the single WritePageViewModel for this container, building it on the first
    /// successful call. Its dependencies come from other container-instance getters, which may
    /// themselves lock and construct. The options-backed page configuration handler is the
    /// exception: a new one is made here and only reaches the shared object through this one
    /// construction.
    /// </summary>
    private WritePageViewModel GetContainerInstanceWritePageViewModel_430_0()
    {
        // These are created before the cached-field check. Only a construction attempt uses them:
        // the exception handler receives them on failure, and the container-level disposal
        // collections receive them on success.
        var local_transientScopeTransientDisposalTracking_1_0 = new global::System.Collections.Generic.List<object>();
        var local_transientScopeDisposalStack_1_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
        // This fast path reads the field without locking. It relies on the field being assigned
        // only after construction and registration have both finished.
        if (_containerInstanceFieldWritePageViewModel_1_420 is not null)
            return _containerInstanceFieldWritePageViewModel_1_420;
        // The lock is copied to a local before waiting. A successful creator nulls the field, and
        // the finally block must still release the same object it waited on. If the field is
        // already null, both Wait and Release are skipped by the null-conditional calls.
        var containerInstanceLock_1_421 = _containerInstanceLock_1_421;
        containerInstanceLock_1_421?.Wait();
        try
        {
            // Another thread could already have reached this point before, so check again
            if (_containerInstanceFieldWritePageViewModel_1_420 is not null)
                return _containerInstanceFieldWritePageViewModel_1_420;
            // Ensure the scope isn't disposed
            if (Disposed_1_2)
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.FeaturesModal.WritePageViewModel\" instance anymore.");
            // A failure anywhere in this block goes through the catch below, so objects already
            // pushed onto the local stack can be handed to the disposal handler. The cached field
            // stays null in that case, so the next call tries again.
            try
            {
                // The shared counter stays raised for the whole resolution. The finally block
                // lowers it even when construction throws, so the count returns to its previous
                // value on every path.
                _ = global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                MainWindowStateViewModel mainWindowStateViewModel = GetContainerInstanceMainWindowStateViewModel_124_0();
                // The same ManageMainWindow instance serves twice: as the constructor's second
                // argument and as the DisplayMainWindow property below.
                ManageMainWindow manageMainWindow = GetContainerInstanceManageMainWindow_51_0();
                DispatcherSchedulerOwner dispatcherSchedulerOwner = GetContainerInstanceDispatcherSchedulerOwner_49_0();
                CurrentUserFeatures currentUserFeatures = GetContainerInstanceCurrentUserFeatures_64_0();
                EventAggregator eventAggregator = GetContainerInstanceEventAggregator_61_0();
                CurrentTextsViewModel currentTextsViewModel = GetContainerInstanceCurrentTextsViewModel_40_0();
                // A new DialogConfigurationConfigurationHandling is built around the shared
                // options repository. It is not cached itself; it lives only as this view model's
                // FeaturesModalPageConfigurationConfiguration.
                IFeaturesModalPageConfigurationHandling pageConfigurationHandling = new DialogConfigurationConfigurationHandling(GetContainerInstanceOptionsRepository_107_0());
                // The constructor arguments are passed first. The object initializer then sets the
                // properties, so the constructor cannot yet see those property values.
                var transientResult_430_0 = new WritePageViewModel(mainWindowStateViewModel, manageMainWindow, dispatcherSchedulerOwner)
                {
                    CurrentUserFeatures = currentUserFeatures,
                    EventPublisher = eventAggregator,
                    DisplayMainWindow = manageMainWindow,
                    CurrentTextsViewModel = currentTextsViewModel,
                    FeaturesModalPageConfigurationConfiguration = pageConfigurationHandling
                };
                // The view model goes onto the local disposal stack, so it is released along with
                // the container once that stack is registered below. It is also handed to the
                // failure handler if the second disposed check throws.
                local_transientScopeDisposalStack_1_0.Push(transientResult_430_0);
                // Disposal may have started while the dependencies were being resolved. Checking
                // again here means an instance created during disposal is never cached or
                // registered; the catch hands it to the failure handler instead.
                if (Disposed_1_2)
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.FeaturesModal.WritePageViewModel\" instance anymore.");
                // The whole local stack, not each object, is pushed onto the container-level
                // disposal collection. Everything this resolution pushed is then released as one
                // group.
                _disposal_1_5.Push(local_transientScopeDisposalStack_1_0);
                // The shared transient tracking list is guarded by its own lock. Several getters
                // can reach this step at the same time, and AddRange on a List is not thread-safe.
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange((global::System.Collections.Generic.IEnumerable<object>)local_transientScopeTransientDisposalTracking_1_0);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                // Assigning the field is the last step inside the try. A throw anywhere earlier
                // leaves the cache empty.
                _containerInstanceFieldWritePageViewModel_1_420 = transientResult_430_0;
            }
            catch (global::System.Exception ex)
            {
                // The utility receives the original exception and both local collections, and its
                // return value is thrown in place of the original.
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, ex, local_transientScopeDisposalStack_1_0, local_transientScopeTransientDisposalTracking_1_0);
            }
            finally
            {
                _ = global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                // After the decrement, the disposed state, the counter and
                // releaseDisposeAsync_1_22 are passed by reference to the utility on every exit
                // path, successful or failing.
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_421?.Release();
        }
        // This line is reached only after a successful creation. The early returns inside the try
        // skip it, and so does a throw. Nulling the lock makes later callers, who will already
        // find the field set, skip waiting entirely.
        _containerInstanceLock_1_421 = null;
        return _containerInstanceFieldWritePageViewModel_1_420;
    }

    /// <summary>
    /// Returns the single DictionaryAndAlternativesPageViewModel. It is built with a parameterless
    /// constructor and all dependencies set through properties. Unlike the write page, the result
    /// is not pushed onto the local disposal stack, so the container's disposal collections do not
    /// receive it from here.
    /// </summary>
    private DictionaryAndAlternativesPageViewModel GetContainerInstanceDictionaryAndAlternativesPageViewModel_431_0()
    {
        var local_transientScopeTransientDisposalTracking_1_0 = new global::System.Collections.Generic.List<object>();
        var local_transientScopeDisposalStack_1_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
        if (_containerInstanceFieldDictionaryAndAlternativesPageViewModel_1_422 is not null)
            return _containerInstanceFieldDictionaryAndAlternativesPageViewModel_1_422;
        var containerInstanceLock_1_423 = _containerInstanceLock_1_423;
        containerInstanceLock_1_423?.Wait();
        try
        {
            // Another thread could already have reached this point before, so check again
            if (_containerInstanceFieldDictionaryAndAlternativesPageViewModel_1_422 is not null)
                return _containerInstanceFieldDictionaryAndAlternativesPageViewModel_1_422;
            // Ensure the scope isn't disposed
            if (Disposed_1_2)
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.FeaturesModal.DictionaryAndAlternativesPageViewModel\" instance anymore.");
            try
            {
                _ = global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                EventAggregator eventAggregator = GetContainerInstanceEventAggregator_61_0();
                CurrentUserFeatures currentUserFeatures = GetContainerInstanceCurrentUserFeatures_64_0();
                CurrentTextsViewModel currentTextsViewModel = GetContainerInstanceCurrentTextsViewModel_40_0();
                // As in the write page getter, this page gets its own new configuration handler
                // over the shared options repository. The two pages therefore never share a
                // handler instance.
                IFeaturesModalPageConfigurationHandling pageConfigurationHandling = new DialogConfigurationConfigurationHandling(GetContainerInstanceOptionsRepository_107_0());
                var transientResult_431_0 = new DictionaryAndAlternativesPageViewModel
                {
                    EventPublisher = eventAggregator,
                    CurrentUserFeatures = currentUserFeatures,
                    CurrentTextsViewModel = currentTextsViewModel,
                    FeaturesModalPageConfigurationConfiguration = pageConfigurationHandling
                };
                // This check runs after the object initializer has set every property. Disposal
                // that begins during property assignment is therefore still caught before caching.
                if (Disposed_1_2)
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.FeaturesModal.DictionaryAndAlternativesPageViewModel\" instance anymore.");
                _disposal_1_5.Push(local_transientScopeDisposalStack_1_0);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange((global::System.Collections.Generic.IEnumerable<object>)local_transientScopeTransientDisposalTracking_1_0);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                _containerInstanceFieldDictionaryAndAlternativesPageViewModel_1_422 = transientResult_431_0;
            }
            catch (global::System.Exception ex)
            {
                // The local stack passed here is still empty: neither this getter nor anything
                // else here pushes to it before this point.
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, ex, local_transientScopeDisposalStack_1_0, local_transientScopeTransientDisposalTracking_1_0);
            }
            finally
            {
                _ = global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_423?.Release();
        }
        // Drops the lock only after the field holds the view model, so every caller from here on
        // takes the unlocked fast path.
        _containerInstanceLock_1_423 = null;
        return _containerInstanceFieldDictionaryAndAlternativesPageViewModel_1_422;
    }

    /// <summary>
    /// Returns the single WindowsStatisticConverter. It is constructed from the enumerable returned
    /// by CreateMultiIEnumerable_564_2, which receives this resolution's local stack and tracking
    /// list. The collection is passed straight through and not copied into a list here.
    /// </summary>
    private WindowsStatisticConverter GetContainerInstanceWindowsStatisticConverter_438_0()
    {
        var local_transientScopeTransientDisposalTracking_1_0 = new global::System.Collections.Generic.List<object>();
        var local_transientScopeDisposalStack_1_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
        if (_containerInstanceFieldWindowsStatisticConverter_1_426 is not null)
            return _containerInstanceFieldWindowsStatisticConverter_1_426;
        var containerInstanceLock_1_427 = _containerInstanceLock_1_427;
        containerInstanceLock_1_427?.Wait();
        try
        {
            // Another thread could already have reached this point before, so check again
            if (_containerInstanceFieldWindowsStatisticConverter_1_426 is not null)
                return _containerInstanceFieldWindowsStatisticConverter_1_426;
            // Ensure the scope isn't disposed
            if (Disposed_1_2)
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Statistics.WindowsStatisticConverter\" instance anymore.");
            try
            {
                _ = global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // Both local collections are handed to the collection factory, so anything it
                // registers joins this resolution's disposal group and failure handling.
                var transientResult_564_2 = new WindowsStatisticConverter(CreateMultiIEnumerable_564_2(local_transientScopeDisposalStack_1_0, local_transientScopeTransientDisposalTracking_1_0));
                if (Disposed_1_2)
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Statistics.WindowsStatisticConverter\" instance anymore.");
                // The local stack is registered even when nothing in it was pushed by this method.
                // The collection factory above may have used it.
                _disposal_1_5.Push(local_transientScopeDisposalStack_1_0);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange((global::System.Collections.Generic.IEnumerable<object>)local_transientScopeTransientDisposalTracking_1_0);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                _containerInstanceFieldWindowsStatisticConverter_1_426 = transientResult_564_2;
            }
            catch (global::System.Exception ex)
            {
                // A failure inside CreateMultiIEnumerable_564_2 or the constructor ends up here,
                // along with whatever the factory had recorded in the local collections.
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, ex, local_transientScopeDisposalStack_1_0, local_transientScopeTransientDisposalTracking_1_0);
            }
            finally
            {
                _ = global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_427?.Release();
        }
        _containerInstanceLock_1_427 = null;
        return _containerInstanceFieldWindowsStatisticConverter_1_426;
    }

    /// <summary>
    /// Returns the single SentStatisticManager. The manager gets a factory delegate rather than a
    /// ready object. Each call to the delegate with a windows statistic and a send response
    /// performs a fresh, uncached resolution of ISentStatistic. Every call runs its own disposed
    /// checks, counter handling and disposal registration.
    /// </summary>
    private SentStatisticManager GetContainerInstanceSentStatisticManager_437_0()
    {
        var local_transientScopeTransientDisposalTracking_1_0 = new global::System.Collections.Generic.List<object>();
        var local_transientScopeDisposalStack_1_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
        if (_containerInstanceFieldSentStatisticManager_1_424 is not null)
            return _containerInstanceFieldSentStatisticManager_1_424;
        var containerInstanceLock_1_425 = _containerInstanceLock_1_425;
        containerInstanceLock_1_425?.Wait();
        try
        {
            // Another thread could already have reached this point before, so check again
            if (_containerInstanceFieldSentStatisticManager_1_424 is not null)
                return _containerInstanceFieldSentStatisticManager_1_424;
            // Ensure the scope isn't disposed
            if (Disposed_1_2)
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Statistics.SentStatisticManager\" instance anymore.");
            try
            {
                _ = global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // The lambda captures the container, not the outer local collections. Each
                // invocation therefore creates its own disposal stack and tracking list, separate
                // from this getter's.
                var transientResult_537_2 = new SentStatisticManager((windowsStatistic_538_0, sendResponse_538_1) =>
                {
                    var sentStatisticDisposalTracking = new global::System.Collections.Generic.List<object>();
                    var sentStatisticDisposalStack = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                    // Once the container is disposed, each later call to the delegate throws
                    // ObjectDisposedException before anything is created, even though the manager
                    // itself is still referenced.
                    if (Disposed_1_2)
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Statistics.ISentStatistic\" instance anymore.");
                    try
                    {
                        // Every delegate call raises the same shared counter as the container
                        // getters do, and lowers it in its finally block. The count therefore
                        // covers statistics created long after the manager was cached.
                        _ = global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                        // The arguments pass through unchanged to CreateISentStatistic_563_4,
                        // together with this call's own disposal collections.
                        ISentStatistic sentStatistic = CreateISentStatistic_563_4(windowsStatistic_538_0, sendResponse_538_1, sentStatisticDisposalStack, sentStatisticDisposalTracking);
                        if (Disposed_1_2)
                            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Statistics.ISentStatistic\" instance anymore.");
                        // Each delegate call adds another stack to the container-level disposal
                        // collection. Repeated calls therefore add repeated entries, one per
                        // created statistic.
                        _disposal_1_5.Push(sentStatisticDisposalStack);
                        transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            transientScopeDisposal_1_23.AddRange((global::System.Collections.Generic.IEnumerable<object>)sentStatisticDisposalTracking);
                        }
                        finally
                        {
                            transientScopeDisposalLock_1_24.Release();
                        }
                        // Returns the new statistic without caching it, so two calls with equal
                        // arguments yield two separate objects.
                        return sentStatistic;
                    }
                    catch (global::System.Exception ex)
                    {
                        // A failure while creating one statistic disposes only that call's
                        // collections, and its exception reaches the manager's caller. The cached
                        // manager stays in place.
                        throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, ex, sentStatisticDisposalStack, sentStatisticDisposalTracking);
                    }
                    finally
                    {
                        _ = global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                        global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                    }
                });
                // This outer check only guards creation of the manager itself. The lambda body
                // above has not run at this point.
                if (Disposed_1_2)
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Statistics.SentStatisticManager\" instance anymore.");
                _disposal_1_5.Push(local_transientScopeDisposalStack_1_0);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange((global::System.Collections.Generic.IEnumerable<object>)local_transientScopeTransientDisposalTracking_1_0);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                _containerInstanceFieldSentStatisticManager_1_424 = transientResult_537_2;
            }
            catch (global::System.Exception ex)
            {
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, ex, local_transientScopeDisposalStack_1_0, local_transientScopeTransientDisposalTracking_1_0);
            }
            finally
            {
                _ = global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_425?.Release();
        }
        _containerInstanceLock_1_425 = null;
        return _containerInstanceFieldSentStatisticManager_1_424;
    }

    /// <summary>
    /// Returns the single MultiStatisticEnricher. It combines the container logger with every
    /// IStatisticEnricher produced by CreateMultiIEnumerable_565_2. The enrichers are read once,
    /// here, in the enumerable's order.
    /// </summary>
    private MultiStatisticEnricher GetContainerInstanceMultiStatisticEnricher_439_0()
    {
        var local_transientScopeTransientDisposalTracking_1_0 = new global::System.Collections.Generic.List<object>();
        var local_transientScopeDisposalStack_1_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
        if (_containerInstanceFieldMultiStatisticEnricher_1_428 is not null)
            return _containerInstanceFieldMultiStatisticEnricher_1_428;
        var containerInstanceLock_1_429 = _containerInstanceLock_1_429;
        containerInstanceLock_1_429?.Wait();
        try
        {
            // Another thread could already have reached this point before, so check again
            if (_containerInstanceFieldMultiStatisticEnricher_1_428 is not null)
                return _containerInstanceFieldMultiStatisticEnricher_1_428;
            // Ensure the scope isn't disposed
            if (Disposed_1_2)
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Statistics.MultiStatisticEnricher\" instance anymore.");
            try
            {
                _ = global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                Logger logger = GetContainerInstanceLogger_34_0();
                // ToList enumerates the factory result immediately, and the list is wrapped in a
                // ReadOnlyCollection. The enricher set is fixed at construction, and an empty
                // enumerable gives an empty read-only list rather than null.
                IReadOnlyList<IStatisticEnricher> statisticEnrichers = new global::System.Collections.ObjectModel.ReadOnlyCollection<IStatisticEnricher>(global::System.Linq.Enumerable.ToList<IStatisticEnricher>(CreateMultiIEnumerable_565_2(local_transientScopeDisposalStack_1_0, local_transientScopeTransientDisposalTracking_1_0)));
                // The logger is the same container-wide Logger instance that
                // PushStatisticRetryPolicy receives.
                var transientResult_545_2 = new MultiStatisticEnricher(logger, statisticEnrichers);
                if (Disposed_1_2)
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Statistics.MultiStatisticEnricher\" instance anymore.");
                _disposal_1_5.Push(local_transientScopeDisposalStack_1_0);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange((global::System.Collections.Generic.IEnumerable<object>)local_transientScopeTransientDisposalTracking_1_0);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                _containerInstanceFieldMultiStatisticEnricher_1_428 = transientResult_545_2;
            }
            catch (global::System.Exception ex)
            {
                // Any exception from enumerating the enrichers during ToList lands here, together
                // with whatever the factory had added to the local collections before failing.
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, ex, local_transientScopeDisposalStack_1_0, local_transientScopeTransientDisposalTracking_1_0);
            }
            finally
            {
                _ = global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_429?.Release();
        }
        _containerInstanceLock_1_429 = null;
        return _containerInstanceFieldMultiStatisticEnricher_1_428;
    }

    /// <summary>
    /// Returns the single PushStatisticRetryPolicy, whose only dependency is the shared logger. The
    /// local disposal collections stay empty here, but they are still registered and passed to the
    /// failure handler like in every other getter.
    /// </summary>
    private PushStatisticRetryPolicy GetContainerInstancePushStatisticRetryPolicy_440_0()
    {
        var local_transientScopeTransientDisposalTracking_1_0 = new global::System.Collections.Generic.List<object>();
        var local_transientScopeDisposalStack_1_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
        if (_containerInstanceFieldPushStatisticRetryPolicy_1_430 is not null)
            return _containerInstanceFieldPushStatisticRetryPolicy_1_430;
        var containerInstanceLock_1_431 = _containerInstanceLock_1_431;
        containerInstanceLock_1_431?.Wait();
        try
        {
            // Another thread could already have reached this point before, so check again
            if (_containerInstanceFieldPushStatisticRetryPolicy_1_430 is not null)
                return _containerInstanceFieldPushStatisticRetryPolicy_1_430;
            // Ensure the scope isn't disposed
            if (Disposed_1_2)
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Statistics.Resilience.PushStatisticRetryPolicy\" instance anymore.");
            try
            {
                _ = global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // If resolving the logger throws, the exception reaches the catch below before any
                // policy is created.
                var transientResult_539_2 = new PushStatisticRetryPolicy(GetContainerInstanceLogger_34_0());
                if (Disposed_1_2)
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Statistics.Resilience.PushStatisticRetryPolicy\" instance anymore.");
                _disposal_1_5.Push(local_transientScopeDisposalStack_1_0);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange((global::System.Collections.Generic.IEnumerable<object>)local_transientScopeTransientDisposalTracking_1_0);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                _containerInstanceFieldPushStatisticRetryPolicy_1_430 = transientResult_539_2;
            }
            catch (global::System.Exception ex)
            {
                // The cached policy field remains null after a failure, and the lock is kept, so a
                // later call repeats the whole construction.
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, ex, local_transientScopeDisposalStack_1_0, local_transientScopeTransientDisposalTracking_1_0);
            }
            finally
            {
                _ = global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_431?.Release();
        }
        _containerInstanceLock_1_431 = null;
        return _containerInstanceFieldPushStatisticRetryPolicy_1_430;
    }

    /// <summary>
    /// Returns the single MainWindowTitleViewModel, built from the text, admin-status and
    /// dispatcher singletons. Like WritePageViewModel, and unlike the other getters here, it pushes
    /// its result onto the local disposal stack, so the container's disposal covers it.
    /// </summary>
    private MainWindowTitleViewModel GetContainerInstanceMainWindowTitleViewModel_442_0()
    {
        var local_transientScopeTransientDisposalTracking_1_0 = new global::System.Collections.Generic.List<object>();
        var local_transientScopeDisposalStack_1_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
        if (_containerInstanceFieldMainWindowTitleViewModel_1_432 is not null)
            return _containerInstanceFieldMainWindowTitleViewModel_1_432;
        var containerInstanceLock_1_433 = _containerInstanceLock_1_433;
        containerInstanceLock_1_433?.Wait();
        try
        {
            // Another thread could already have reached this point before, so check again
            if (_containerInstanceFieldMainWindowTitleViewModel_1_432 is not null)
                return _containerInstanceFieldMainWindowTitleViewModel_1_432;
            // Ensure the scope isn't disposed
            if (Disposed_1_2)
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MainWindow.MainWindowTitleViewModel\" instance anymore.");
            try
            {
                _ = global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                CurrentTextsViewModel currentTextsViewModel = GetContainerInstanceCurrentTextsViewModel_40_0();
                CurrentAdminStatus currentAdminStatus = GetContainerInstanceCurrentAdminStatus_160_0();
                DispatcherSchedulerOwner dispatcherSchedulerOwner = GetContainerInstanceDispatcherSchedulerOwner_49_0();
                var transientResult_567_2 = new MainWindowTitleViewModel(currentTextsViewModel, currentAdminStatus, dispatcherSchedulerOwner);
                // The push comes before the second disposed check. An instance built while
                // disposal began is then handed to the failure handler and is not left untracked.
                local_transientScopeDisposalStack_1_0.Push(transientResult_567_2);
                if (Disposed_1_2)
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MainWindow.MainWindowTitleViewModel\" instance anymore.");
                _disposal_1_5.Push(local_transientScopeDisposalStack_1_0);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange((global::System.Collections.Generic.IEnumerable<object>)local_transientScopeTransientDisposalTracking_1_0);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                // The title view model becomes visible to other threads only after its disposal
                // stack is registered.
                _containerInstanceFieldMainWindowTitleViewModel_1_432 = transientResult_567_2;
            }
            catch (global::System.Exception ex)
            {
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, ex, local_transientScopeDisposalStack_1_0, local_transientScopeTransientDisposalTracking_1_0);
            }
            finally
            {
                _ = global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_433?.Release();
        }
        // Nulling the lock here is only safe because the field is already set: any caller that no
        // longer finds the lock also finds the cached view model.
        _containerInstanceLock_1_433 = null;
        return _containerInstanceFieldMainWindowTitleViewModel_1_432;
    }
}
