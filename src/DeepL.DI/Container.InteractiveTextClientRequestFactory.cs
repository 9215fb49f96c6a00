/*
 * Resolves a few dependencies for the container. Two services are built at most once per container
 * and cached in fields, using a lock-free check, a per-service semaphore, a second check under the
 * lock, and disposal checks before and after construction. Each once-only getter registers its
 * per-call disposal collections before storing the instance. Two getters for the mapper share one
 * field and one semaphore, so either may create it and both return the same object. The iterator
 * methods return ordered sequences of implementations for interfaces with several registrations,
 * and their bodies run again on each enumeration.
 */
namespace DeepL.DI;

internal sealed partial class Container : global::MrMeeseeks.DIE.IDisposableRange_0_9, Container.ITransientScope_1_27, global::System.IAsyncDisposable, global::System.IDisposable
{
    /// <summary>Creates an instance of type <see cref="global::DeepL.Rpc.Ita.OneShot.InteractiveTextClientRequestFactory" /> exactly once during the lifetime of this <see langword="class" />, returning the already created instance on all subsequent calls.</summary>
    /// <returns>An instance of type <see cref="global::DeepL.Rpc.Ita.OneShot.InteractiveTextClientRequestFactory" />.</returns>
    private global::DeepL.Rpc.Ita.OneShot.InteractiveTextClientRequestFactory GetContainerInstanceInteractiveTextClientRequestFactory_940_0()
    {
        // These two collections belong to this call only. Later the stack is pushed onto the
        // container-wide disposal collection, the list is appended to the transient-scope disposal
        // list, and both go to the failure handler if construction throws.
        global::System.Collections.Generic.List<object?> resolutionPath__ =
            new global::System.Collections.Generic.List<object?>();
        global::System.Collections.Concurrent.ConcurrentStack<object?> concurrentStack__ =
            new global::System.Collections.Concurrent.ConcurrentStack<object?>();
        // This fast path takes no lock. In this method the field is assigned only once, so after
        // the first successful creation every call returns that same instance from here.
        if (_containerInstanceFieldInteractiveTextClientRequestFactory_1_636 is not null)
        {
            return _containerInstanceFieldInteractiveTextClientRequestFactory_1_636;
        }
        // The semaphore is copied to a local because the field is set to null after the first
        // completed creation. A thread that read it earlier still waits on and releases the same
        // object. Threads arriving later see null, skip locking and are served by the fast path.
        var containerInstanceLock_1_637 = _containerInstanceLock_1_637;
        containerInstanceLock_1_637?.Wait();
        try
        {
            // A thread that queued behind the creator finds the instance here and returns it, so
            // the constructor runs at most once. Returning here also skips the nulling of the lock
            // field below.
            if (_containerInstanceFieldInteractiveTextClientRequestFactory_1_636 is not null)
            {
                return _containerInstanceFieldInteractiveTextClientRequestFactory_1_636;
            }
            // Once the container reports itself disposed, creation is refused with
            // ObjectDisposedException instead of building a new instance.
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Ita.OneShot.InteractiveTextClientRequestFactory\" instance anymore.");
            }
            try
            {
                // This counts the resolution as in flight. The matching decrement sits in the
                // finally block, so the count is restored whether construction succeeds or throws.
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // AppInfo comes from its own once-only getter, so this factory gets the
                // container's single AppInfo instance. It is assigned through the object
                // initializer after the parameterless constructor runs.
                global::DeepL.ViewModels.App.AppInfo appInfo__ =
                    GetContainerInstanceAppInfo_45_0();
                global::DeepL.Rpc.Ita.OneShot.InteractiveTextClientRequestFactory interactiveTextClientRequestFactory__ =
                    new global::DeepL.Rpc.Ita.OneShot.InteractiveTextClientRequestFactory()
                    {
                        AppInfo = appInfo__,
                    };
                // Disposal is checked again after construction because it may have started while
                // dependencies were being resolved. Throwing here sends control to the catch block
                // and leaves the cache field null.
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Ita.OneShot.InteractiveTextClientRequestFactory\" instance anymore.");
                }
                // The stack is registered with the container's disposal collection. The path list
                // is then appended under the transient-scope semaphore, which is released in
                // finally so a throwing AddRange cannot leave it held.
                _disposal_1_5.Push(concurrentStack__);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(resolutionPath__);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                // The field is assigned only after registration succeeds. If any earlier step
                // throws, the field stays null and the semaphore field is not cleared, so the next
                // caller retries the whole creation.
                _containerInstanceFieldInteractiveTextClientRequestFactory_1_636 = interactiveTextClientRequestFactory__;
            }
            catch (global::System.Exception exception__)
            {
                // The library helper receives the container, the exception and both per-call
                // collections. It returns the exception that is thrown from here to the caller.
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception__, concurrentStack__, resolutionPath__);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                // On both the success and failure paths, the helper receives the disposed flag and
                // the counter by reference, after the decrement, together with the release handle.
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            // The local copy is released rather than the field, so the release still reaches the
            // semaphore that was acquired even if the field has been set to null meanwhile.
            containerInstanceLock_1_637?.Release();
        }
        {
            // This is reached only after a creation completes without throwing or returning early.
            // From then on the fast path serves every call, so the semaphore is dropped. For
            // example, threads A and B both miss the fast path. A creates the instance and nulls
            // the field. B, holding its local copy, then acquires the semaphore, hits the second
            // check and returns A's instance.
            _containerInstanceLock_1_637 = null;
        }
        // This returns the field, which holds the object the first successful creator stored.
        return _containerInstanceFieldInteractiveTextClientRequestFactory_1_636;
    }

    /// <summary>Gets an instance of type <see cref="global::DeepL.Models.Routing.RegionalizedServiceMapper" />.</summary>
    /// <param name="iMiniDeepLViewModel_922_0">An instance of type <see cref="global::DeepL.ViewModels.MiniDeepL.IMiniDeepLViewModel" />.</param>
    /// <returns>An instance of type <see cref="global::DeepL.Models.Routing.RegionalizedServiceMapper" />.</returns>
    private global::DeepL.Models.Routing.RegionalizedServiceMapper GetContainerInstanceRegionalizedServiceMapper_922_1(global::DeepL.ViewModels.MiniDeepL.IMiniDeepLViewModel iMiniDeepLViewModel_922_0)
    {
        // The per-call collections serve the same roles as in the factory getter above: disposal
        // registration, and the failure handler's input.
        global::System.Collections.Generic.List<object?> resolutionPath__ =
            new global::System.Collections.Generic.List<object?>();
        global::System.Collections.Concurrent.ConcurrentStack<object?> concurrentStack__ =
            new global::System.Collections.Concurrent.ConcurrentStack<object?>();
        // This getter and the parameterless one below test, lock and assign the same field and
        // semaphore. Whichever runs first builds the mapper, and the other returns that instance.
        if (_containerInstanceFieldRegionalizedServiceMapper_1_638 is not null)
        {
            return _containerInstanceFieldRegionalizedServiceMapper_1_638;
        }
        // The semaphore is read into a local for the same reason as above: the field is set to
        // null once creation completes, while earlier readers still release their copy.
        var containerInstanceLock_1_639 = _containerInstanceLock_1_639;
        containerInstanceLock_1_639?.Wait();
        try
        {
            if (_containerInstanceFieldRegionalizedServiceMapper_1_638 is not null)
            {
                return _containerInstanceFieldRegionalizedServiceMapper_1_638;
            }
            // A disposed container refuses to build the mapper, but a mapper cached before
            // disposal is still returned by the earlier checks.
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Routing.RegionalizedServiceMapper\" instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // The route configuration comes from its own once-only getter and is cast to
                // IRouteConfiguration before it is passed to the constructor. Every mapper build
                // therefore uses the container's single route configuration.
                global::DeepL.Models.Routing.RegionalizedServiceMapper regionalizedServiceMapper__ =
                    new global::DeepL.Models.Routing.RegionalizedServiceMapper((global::DeepL.Models.Routing.IRouteConfiguration)GetContainerInstanceRouteConfiguration_206_0());
                // Disposal is checked again in case it began while the route configuration was
                // being resolved. Throwing here leaves the shared field null.
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Routing.RegionalizedServiceMapper\" instance anymore.");
                }
                // Registration happens before the field is assigned, so a cached mapper always has
                // its call's collections recorded.
                _disposal_1_5.Push(concurrentStack__);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(resolutionPath__);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                // Assigning the shared field here also satisfies the parameterless getter's fast
                // path.
                _containerInstanceFieldRegionalizedServiceMapper_1_638 = regionalizedServiceMapper__;
            }
            catch (global::System.Exception exception__)
            {
                // Failures go through the library handler with this call's collections, and the
                // exception it returns is thrown.
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception__, concurrentStack__, resolutionPath__);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                // The counter is decremented first, so the helper sees the count without this
                // resolution.
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_639?.Release();
        }
        {
            // After the first completed creation, neither mapper getter takes the shared semaphore
            // again.
            _containerInstanceLock_1_639 = null;
        }
        return _containerInstanceFieldRegionalizedServiceMapper_1_638;
    }

    /// <summary>Creates an instance of type <see cref="global::DeepL.Models.Routing.RegionalizedServiceMapper" /> exactly once during the lifetime of this <see langword="class" />, returning the already created instance on all subsequent calls.</summary>
    /// <returns>An instance of type <see cref="global::DeepL.Models.Routing.RegionalizedServiceMapper" />.</returns>
    private global::DeepL.Models.Routing.RegionalizedServiceMapper GetContainerInstanceRegionalizedServiceMapper_943_0()
    {
        global::System.Collections.Generic.List<object?> resolutionPath__ =
            new global::System.Collections.Generic.List<object?>();
        global::System.Collections.Concurrent.ConcurrentStack<object?> concurrentStack__ =
            new global::System.Collections.Concurrent.ConcurrentStack<object?>();
        // This overload works exactly like the one above but takes no argument. Both read and
        // write the same cache field.
        if (_containerInstanceFieldRegionalizedServiceMapper_1_638 is not null)
        {
            return _containerInstanceFieldRegionalizedServiceMapper_1_638;
        }
        var containerInstanceLock_1_639 = _containerInstanceLock_1_639;
        // It waits on the same semaphore as the other overload, so concurrent calls through the
        // two getters cannot both construct a mapper.
        containerInstanceLock_1_639?.Wait();
        try
        {
            if (_containerInstanceFieldRegionalizedServiceMapper_1_638 is not null)
            {
                return _containerInstanceFieldRegionalizedServiceMapper_1_638;
            }
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Routing.RegionalizedServiceMapper\" instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // The mapper is built from the cached route configuration, cast to
                // IRouteConfiguration, just as in the other overload.
                global::DeepL.Models.Routing.RegionalizedServiceMapper regionalizedServiceMapper__ =
                    new global::DeepL.Models.Routing.RegionalizedServiceMapper((global::DeepL.Models.Routing.IRouteConfiguration)GetContainerInstanceRouteConfiguration_206_0());
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Routing.RegionalizedServiceMapper\" instance anymore.");
                }
                _disposal_1_5.Push(concurrentStack__);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(resolutionPath__);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                // Storing here makes later calls to either overload return this mapper.
                _containerInstanceFieldRegionalizedServiceMapper_1_638 = regionalizedServiceMapper__;
            }
            catch (global::System.Exception exception__)
            {
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception__, concurrentStack__, resolutionPath__);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_639?.Release();
        }
        {
            // Nulling the shared semaphore field affects both overloads, which from then on rely
            // on the fast path.
            _containerInstanceLock_1_639 = null;
        }
        return _containerInstanceFieldRegionalizedServiceMapper_1_638;
    }
    /// <summary>Creates an enumerable of type <see cref="global::DeepL.Models.NativeMessaging.INativeMessageProcessor" />.</summary>
    /// <returns>An enumerable of type <see cref="global::DeepL.Models.NativeMessaging.INativeMessageProcessor" />.</returns>
    private global::System.Collections.Generic.IEnumerable<global::DeepL.Models.NativeMessaging.INativeMessageProcessor?> CreateMultiIEnumerable_92_2(global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_92_0, global::System.Collections.Generic.List<object> list_92_1)
    {
        {
            // Iterator bodies run again on each enumeration, so every pass constructs a new
            // translate processor. Its logger and text translator view model are the container's
            // cached instances.
            yield return new global::DeepL.ViewModels.Translator.NativeMessaging.TranslateNativeMessageProcessor(
                GetContainerInstanceLogger_34_0(), GetContainerInstanceTextTranslatorViewModel_60_0());
        }
        {
            // The handshake processor wraps a new connection sender built from the container's
            // native-messaging communication field and the cached logger, time source and AppInfo.
            // Enumerating twice yields two distinct senders.
            yield return new global::DeepL.Models.NativeMessaging.Processors.HandshakeNativeMessageProcessor(new global::DeepL.Models.NativeMessaging.NativeMessagingConnectionSender(_initializedNativeMessagingCommunication_1_19, GetContainerInstanceLogger_34_0(), GetContainerInstanceDateTimeOffsetSource_114_0(), GetContainerInstanceAppInfo_45_0()));
        }
    }


    /// <summary>Creates an enumerable of type <see cref="global::DeepL.Views.Localization.IUiCultureInfoHandler" />.</summary>
    /// <returns>An enumerable of type <see cref="global::DeepL.Views.Localization.IUiCultureInfoHandler" />.</returns>
    private static global::System.Collections.Generic.IEnumerable<global::DeepL.Views.Localization.IUiCultureInfoHandler?> CreateMultiIEnumerable_167_2(global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_167_0, global::System.Collections.Generic.List<object> list_167_1)
    {
        {
            // This sequence has exactly one item, and each enumeration creates a fresh handler.
            yield return new global::DeepL.Views.Localization.ArabicUiCultureInfoHandler();
        }
    }


    /// <summary>Creates an enumerable of type <see cref="global::DeepL.Models.Blacklist.IProcessBlacklist" />.</summary>
    /// <returns>An enumerable of type <see cref="global::DeepL.Models.Blacklist.IProcessBlacklist" />.</returns>
    private static global::System.Collections.Generic.IEnumerable<global::DeepL.Models.Blacklist.IProcessBlacklist?> CreateMultiIEnumerable_176_2(global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_176_0, global::System.Collections.Generic.List<object> list_176_1)
    {
        {
            // This is a one-item sequence with a new blacklist object on each enumeration. Because
            // the method is static, it uses no container state.
            yield return new global::DeepL.Persistence.Option.Handling.ProcessBlacklist();
        }
    }


    /// <summary>Creates an enumerable of type <see cref="global::DeepL.ViewModels.ContextualPopup.IContextualPopup" />.</summary>
    /// <returns>An enumerable of type <see cref="global::DeepL.ViewModels.ContextualPopup.IContextualPopup" />.</returns>
    private global::System.Collections.Generic.IEnumerable<global::DeepL.ViewModels.ContextualPopup.IContextualPopup?> CreateMultiIEnumerable_179_2(global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_179_0, global::System.Collections.Generic.List<object> list_179_1)
    {
        {
            // The popup comes from a once-only getter, so every enumeration yields the same
            // instance.
            yield return GetContainerInstanceMiniDeepLContextualPopup_243_0();
        }
    }


    /// <summary>Creates an enumerable of type <see cref="global::DeepL.Models.ABExperimentation.IAbExperimentationChooser" />.</summary>
    /// <returns>An enumerable of type <see cref="global::DeepL.Models.ABExperimentation.IAbExperimentationChooser" />.</returns>
    private static global::System.Collections.Generic.IEnumerable<global::DeepL.Models.ABExperimentation.IAbExperimentationChooser?> CreateMultiIEnumerable_193_2(global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_193_0, global::System.Collections.Generic.List<object> list_193_1)
    {
        // An iterator whose only statement is yield break produces an empty sequence, so a
        // consumer that enumerates it gets zero choosers.
        yield break;
    }


    /// <summary>Creates an enumerable of type <see cref="global::DeepL.Utilities.Performance.IActivityExporter" />.</summary>
    /// <returns>An enumerable of type <see cref="global::DeepL.Utilities.Performance.IActivityExporter" />.</returns>
    private global::System.Collections.Generic.IEnumerable<global::DeepL.Utilities.Performance.IActivityExporter?> CreateMultiIEnumerable_207_2(global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_207_0, global::System.Collections.Generic.List<object> list_207_1)
    {
        {
            // Two exporters are yielded in this order. Both come from once-only getters, so
            // repeated enumeration returns the same two objects.
            yield return GetContainerInstanceLogActivityExporter_267_0();
        }
        {
            yield return GetContainerInstanceTelemetryDataViewModel_268_0();
        }
    }

    /// <summary>Creates Enumerable with items of type <see cref="global::DeepL.Utilities.Logging.ISerilogConfigurationEnricher" />.</summary>
    /// <returns>An <see cref="global::System.Collections.Generic.IEnumerable{T}" /> of type <see cref="global::DeepL.Utilities.Logging.ISerilogConfigurationEnricher" />.</returns>
    private global::System.Collections.Generic.IEnumerable<global::DeepL.Utilities.Logging.ISerilogConfigurationEnricher?> CreateMultiIEnumerable_266_2(global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_266_0, global::System.Collections.Generic.List<object> list_266_1)
    {
        {
            // One enricher is built from mixed dependencies. The logger config comes from a
            // factory method applied to a cached factory. The event enrichers and tag providers
            // are lazy sequences that receive this method's own collections. The release-version,
            // proxy and sampler helpers are new objects wrapping cached AppInfo, proxy handling
            // and run mode.
            yield return new global::DeepL.Utilities.Sentry.Logging.SentrySerilogConfigurationEnricher(DIE_Factory_ISentryLoggerConfig(GetContainerInstanceSentryLoggerConfigFactory_412_0()), CreateMultiIEnumerable_413_2(concurrentStack_266_0, list_266_1), CreateMultiIEnumerable_414_2(concurrentStack_266_0, list_266_1), new global::DeepL.ViewModels.App.SentryReleaseVersionProvider(GetContainerInstanceAppInfo_45_0()), new global::DeepL.Models.Proxy.SentryProxyProvider(GetContainerInstanceInstanceProxyHandling_192_0()), new global::DeepL.Utilities.Sentry.Logging.SentryTracesSampler(GetContainerInstanceRunMode_162_0()));
        }
    }


    /// <summary>Creates an enumerable of type <see cref="global::DeepL.Models.Configuration.IAppConfigurationStorage" />.</summary>
    /// <returns>An enumerable of type <see cref="global::DeepL.Models.Configuration.IAppConfigurationStorage" />.</returns>
    private global::System.Collections.Generic.IEnumerable<global::DeepL.Models.Configuration.IAppConfigurationStorage?> CreateMultiIEnumerable_303_2(global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_303_0, global::System.Collections.Generic.List<object> list_303_1)
    {
        {
            // Five storages are yielded in the order written, and a consumer sees them in that
            // order. Each is the container's cached instance.
            yield return GetContainerInstanceEnvironmentAppConfigurationStorage_358_0();
        }
        {
            yield return GetContainerInstanceUserRegistryAppConfigurationStorage_359_0();
        }
        {
            yield return GetContainerInstanceCliAppConfigurationStorage_360_0();
        }
        {
            yield return GetContainerInstanceLocalAppProxyConfigurationStorage_361_0();
        }
        {
            yield return GetContainerInstanceMachineRegistryAppConfigurationStorage_362_0();
        }
    }


    /// <summary>Creates an enumerable of type <see cref="global::DeepL.ViewModels.FeaturesModal.IFeaturesModalPageViewModel" />.</summary>
    /// <returns>An enumerable of type <see cref="global::DeepL.ViewModels.FeaturesModal.IFeaturesModalPageViewModel" />.</returns>
    private global::System.Collections.Generic.IEnumerable<global::DeepL.ViewModels.FeaturesModal.IFeaturesModalPageViewModel?> CreateMultiIEnumerable_387_2(global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_387_0, global::System.Collections.Generic.List<object> list_387_1)
    {
        {
            // Nine page view models are yielded in a fixed order, each from a once-only getter.
            // Every enumeration therefore gives the same objects in the same order.
            yield return GetContainerInstanceFormalityPageViewModel_423_0();
        }
        {
            yield return GetContainerInstanceScreenCapturePageViewModel_424_0();
        }
        {
            yield return GetContainerInstanceShortcutPageViewModel_425_0();
        }
        {
            yield return GetContainerInstanceDocumentTranslationPageViewModel_426_0();
        }
        {
            yield return GetContainerInstanceEmptyPageViewModel_427_0();
        }
        {
            yield return GetContainerInstanceInsertPageViewModel_428_0();
        }
        {
            yield return GetContainerInstanceGlossaryPageViewModel_429_0();
        }
        {
            yield return GetContainerInstanceWritePageViewModel_430_0();
        }
        {
            yield return GetContainerInstanceDictionaryAndAlternativesPageViewModel_431_0();
        }
    }


    /// <summary>Creates an enumerable of type <see cref="global::DeepL.Utilities.Sentry.Logging.ISentryEventEnricher" />.</summary>
    /// <returns>An enumerable of type <see cref="global::DeepL.Utilities.Sentry.Logging.ISentryEventEnricher" />.</returns>
    private global::System.Collections.Generic.IEnumerable<global::DeepL.Utilities.Sentry.Logging.ISentryEventEnricher?> CreateMultiIEnumerable_413_2(global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_413_0, global::System.Collections.Generic.List<object> list_413_1)
    {
        {
            // Each enumeration creates a fresh enricher that wraps the cached instance-id
            // repository.
            yield return new global::DeepL.Models.InstanceId.InstanceIdSentryEventEnricher(GetContainerInstanceInstanceIdRepository_120_0());
        }
    }


    /// <summary>Creates an enumerable of type <see cref="global::DeepL.Utilities.Sentry.Logging.ISentryEventTagProvider" />.</summary>
    /// <returns>An enumerable of type <see cref="global::DeepL.Utilities.Sentry.Logging.ISentryEventTagProvider" />.</returns>
    private global::System.Collections.Generic.IEnumerable<global::DeepL.Utilities.Sentry.Logging.ISentryEventTagProvider?> CreateMultiIEnumerable_414_2(global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_414_0, global::System.Collections.Generic.List<object> list_414_1)
    {
        {
            // There are four tag providers. The first three are constructed anew on each
            // enumeration, and the fourth comes from a once-only getter and is shared.
            yield return new global::DeepL.Views.Installer.InstallerSentryTagProvider();
        }
        {
            yield return new global::DeepL.Models.ABExperimentation.AbExperimentsSentryEventTagProvider(GetContainerInstanceAbManageExperiments_163_0());
        }
        {
            yield return new global::DeepL.Utilities.Sentry.Logging.OsBitsSentryEventTagEnricher();
        }
        {
            yield return GetContainerInstanceTraceDataSentryEventEnricher_464_0();
        }
    }


    /// <summary>Creates an enumerable of type <see cref="global::DeepL.Models.Blacklist.IAssistantBlacklist" />.</summary>
    /// <returns>An enumerable of type <see cref="global::DeepL.Models.Blacklist.IAssistantBlacklist" />.</returns>
    private global::System.Collections.Generic.IEnumerable<global::DeepL.Models.Blacklist.IAssistantBlacklist?> CreateMultiIEnumerable_458_2(global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_458_0, global::System.Collections.Generic.List<object> list_458_1)
    {
        {
            // Three blacklists are yielded in the order listed, all of them cached instances.
            yield return GetContainerInstanceEdgeExtensionBlacklist_511_0();
        }
        {
            yield return GetContainerInstanceFirefoxExtensionBlacklist_512_0();
        }
        {
            yield return GetContainerInstanceChromeExtensionBlacklist_513_0();
        }
    }


    /// <summary>Creates an enumerable of type <see cref="global::DeepL.Models.Routing.IUrlConfiguration" />.</summary>
    /// <returns>An enumerable of type <see cref="global::DeepL.Models.Routing.IUrlConfiguration" />.</returns>
    private global::System.Collections.Generic.IEnumerable<global::DeepL.Models.Routing.IUrlConfiguration?> CreateMultiIEnumerable_496_2(global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_496_0, global::System.Collections.Generic.List<object> list_496_1)
    {
        {
            // Seven URL configurations are yielded, each a cached instance. The third is the same
            // route configuration object that both mapper getters cast and pass to the mapper's
            // constructor.
            yield return GetContainerInstanceOidcRouteConfiguration_198_0();
        }
        {
            yield return GetContainerInstanceBaseRouteConfiguration_237_0();
        }
        {
            yield return GetContainerInstanceRouteConfiguration_206_0();
        }
        {
            yield return GetContainerInstanceWriteRouteConfiguration_145_0();
        }
        {
            yield return GetContainerInstanceVoiceRouteConfiguration_542_0();
        }
        {
            yield return GetContainerInstanceDocTransRouteConfiguration_543_0();
        }
        {
            yield return GetContainerInstanceTextTranslatorRouteConfiguration_138_0();
        }
    }
}
