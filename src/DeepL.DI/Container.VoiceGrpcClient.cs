/*
 * Builds and caches two container-wide clients, a voice gRPC client and an interactive text
 * client. Each getter first reads its cached field without locking, then waits on its own lock
 * object, reads again and only then builds. Building pulls other container-wide instances from
 * their getters and wraps per-use dependencies in Lazy and Func factories, which repeat the same
 * disposed checks, counter updates and disposal hand-over each time they run. After a successful
 * build, the resolution's disposal stack is pushed onto _disposal_1_5 and its transient items are
 * merged into transientScopeDisposal_1_23 under transientScopeDisposalLock_1_24. Failures are
 * routed through DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using MrMeeseeks.DIE;
using DeepL.Models.Oidc;
using DeepL.Models.Voice.AudioTranslation;
using DeepL.Rpc;
using DeepL.Rpc.Channel;
using DeepL.Rpc.Http;
using DeepL.Rpc.Interceptors;
using DeepL.Rpc.Ita.OneShot;
using DeepL.Rpc.Voice.Grpc;
using DeepL.Utilities.Logging;
using DeepL.ViewModels.MiniDeepL;

namespace DeepL.DI
{
internal sealed partial class Container : IDisposableRange_0_9, Container.ITransientScope_1_27
{
    /// <summary>
    /// Returns the one VoiceGrpcClient this container holds, building it on first use. After a
    /// successful build the field is set, so later calls return that same instance whatever request
    /// they pass in.
    /// </summary>
    private VoiceGrpcClient GetContainerInstanceVoiceGrpcClient_854_1(AudioTranslationRequest audioTranslationRequest)
    {
        // disposal collects objects created during this resolution and transientScopeDisposal
        // collects items for the container's transient-scope list; neither is handed to the
        // container until construction has succeeded.
        var transientScopeDisposal = new List<object>();
        var disposal = new ConcurrentStack<object>();
        // Fast path: once the field is set, callers return without touching the lock.
        if (_containerInstanceFieldVoiceGrpcClient_1_622 != null) return _containerInstanceFieldVoiceGrpcClient_1_622;
        // The lock field is copied to a local so the same object is waited on and later released,
        // even if another thread sets the field to null in the meantime; a null lock means no
        // waiting.
        var containerInstanceLock_1_623 = _containerInstanceLock_1_623;
        containerInstanceLock_1_623?.Wait();
        try
        {
            // Second check under the lock: a thread that waited while another thread finished the
            // build returns that result instead of building a second client.
            if (_containerInstanceFieldVoiceGrpcClient_1_622 != null) return _containerInstanceFieldVoiceGrpcClient_1_622;
            // Refuses to start a build on a container that is already disposed.
            if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Voice.Grpc.VoiceGrpcClient\" instance anymore.");
            try
            {
                // Counts in-flight resolutions; the matching decrement is in the finally block, so
                // the count is restored on both success and failure.
                Interlocked.Increment(ref resolutionCounter_1_21);
                var localInstance8 = GetContainerInstanceVoiceRouteConfiguration_542_0();
                var localInstance9 = GetContainerInstanceDateDateTimeSource_116_0();
                // Metadata provider creation is deferred until the Lazy's Value is first read,
                // which may be long after this method returns. With the default Lazy mode the
                // factory runs at most once, and an exception it throws is cached and rethrown on
                // later reads.
                var localInstance11 = new Lazy<IMetadataProvider>(() =>
                {
                    var transientScopeDisposal = new List<object>();
                    var disposal = new ConcurrentStack<object>();
                    if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.IMetadataProvider\" instance anymore.");
                    try
                    {
                        Interlocked.Increment(ref resolutionCounter_1_21);
                        var localInstance12 = CreateIMetadataProvider_261_2(disposal, transientScopeDisposal);
                        // Checked again after creation: if the container was disposed while the
                        // provider was being built, the throw sends the new objects down the
                        // exception path rather than registering them with a disposed container.
                        if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.IMetadataProvider\" instance anymore.");
                        // The whole per-resolution stack is pushed as one entry, so everything
                        // this factory call created is registered together.
                        _disposal_1_5.Push(disposal);
                        // transientScopeDisposal_1_23 is shared by all resolutions and factory
                        // calls, so merging into it is serialised by the lock and the release sits
                        // in finally.
                        transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            transientScopeDisposal_1_23.AddRange(transientScopeDisposal);
                        }
                        finally
                        {
                            transientScopeDisposalLock_1_24.Release();
                        }
                        return localInstance12;
                    }
                    catch (Exception exception)
                    {
                        // Passes the container, the exception and this call's collected objects to
                        // DisposeExceptionHandlingSyncOnly_0_19 and throws whatever it returns.
                        throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, disposal, transientScopeDisposal);
                    }
                    finally
                    {
                        Interlocked.Decrement(ref resolutionCounter_1_21);
                        // Runs on every exit, after the decrement, with the disposed flag, the
                        // counter and releaseDisposeAsync_1_22.
                        DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                    }
                });
                // Unlike the Lazy, this factory builds a new logging interceptor on every call,
                // for the severity it is given, with its own disposal stack.
                var localInstance13 = new Func<Utilities.Logging.Severity, GrpcLoggingInterceptor>(severity_901_0 =>
                {
                    var transientScopeDisposal = new List<object>();
                    var disposal = new ConcurrentStack<object>();
                    if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Interceptors.GrpcLoggingInterceptor\" instance anymore.");
                    try
                    {
                        Interlocked.Increment(ref resolutionCounter_1_21);
                        var localInstance10 = CreateGrpcLoggingInterceptor_312_3(severity_901_0, disposal, transientScopeDisposal);
                        if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Interceptors.GrpcLoggingInterceptor\" instance anymore.");
                        _disposal_1_5.Push(disposal);
                        transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            transientScopeDisposal_1_23.AddRange(transientScopeDisposal);
                        }
                        finally
                        {
                            transientScopeDisposalLock_1_24.Release();
                        }
                        return localInstance10;
                    }
                    catch (Exception exception)
                    {
                        throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, disposal, transientScopeDisposal);
                    }
                    finally
                    {
                        Interlocked.Decrement(ref resolutionCounter_1_21);
                        DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                    }
                });
                // Each call builds a channel URL provider for the given URL, following the same
                // check, register and cleanup steps as the other factories.
                var localInstance14 = new Func<Utilities.Url.IUrl, IChannelUrlProvider>(iUrl_902_0 =>
                {
                    var transientScopeDisposal = new List<object>();
                    var disposal = new ConcurrentStack<object>();
                    if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Channel.IChannelUrlProvider\" instance anymore.");
                    try
                    {
                        Interlocked.Increment(ref resolutionCounter_1_21);
                        var localInstance7 = CreateIChannelUrlProvider_313_3(iUrl_902_0, disposal, transientScopeDisposal);
                        if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Channel.IChannelUrlProvider\" instance anymore.");
                        _disposal_1_5.Push(disposal);
                        transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            transientScopeDisposal_1_23.AddRange(transientScopeDisposal);
                        }
                        finally
                        {
                            transientScopeDisposalLock_1_24.Release();
                        }
                        return localInstance7;
                    }
                    catch (Exception exception)
                    {
                        throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, disposal, transientScopeDisposal);
                    }
                    finally
                    {
                        Interlocked.Decrement(ref resolutionCounter_1_21);
                        DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                    }
                });
                // The lambda receives (url provider, timespan, severity) but
                // CreateIChannelObserver_314_5 takes them in reverse order (severity, timespan,
                // url provider), and the call reorders them to match.
                var localInstance15 = new Func<IChannelUrlProvider, TimeSpan, Severity, IChannelObserver>((iChannelUrlProvider_903_0, timeSpan_903_1, severity_903_2) =>
                {
                    var transientScopeDisposal = new List<object>();
                    var disposal = new ConcurrentStack<object>();
                    if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Channel.IChannelObserver\" instance anymore.");
                    try
                    {
                        Interlocked.Increment(ref resolutionCounter_1_21);
                        var localInstance6 = CreateIChannelObserver_314_5(severity_903_2, timeSpan_903_1, iChannelUrlProvider_903_0, disposal, transientScopeDisposal);
                        if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Channel.IChannelObserver\" instance anymore.");
                        _disposal_1_5.Push(disposal);
                        transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            transientScopeDisposal_1_23.AddRange(transientScopeDisposal);
                        }
                        finally
                        {
                            transientScopeDisposalLock_1_24.Release();
                        }
                        return localInstance6;
                    }
                    catch (Exception exception)
                    {
                        throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, disposal, transientScopeDisposal);
                    }
                    finally
                    {
                        Interlocked.Decrement(ref resolutionCounter_1_21);
                        DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                    }
                });
                var localInstance16 = GetContainerInstanceLogger_34_0();
                var localInstance17 = GetContainerInstanceUrlLoggingFilter_38_0();
                // The shared client context bundles the date source, the deferred metadata
                // provider, the three factories, the logger and the URL logging filter. Nothing in
                // it is invoked here; the factories run only when the client calls them.
                var localInstance18 = new GrpcClientBaseContext(localInstance9, localInstance11, localInstance13, localInstance14, localInstance15, localInstance16, localInstance17);
                // Wraps each duplex streaming call of StreamVoiceMessages requests and responses
                // in a new VoiceDuplexStream; one stream object is created per call passed in.
                var localInstance19 = new Func<global::Grpc.Core.AsyncDuplexStreamingCall<PB.Voice.Adapter.App.StreamVoiceMessagesRequest, PB.Voice.Adapter.App.StreamVoiceMessagesResponse>, VoiceDuplexStream>(asyncDuplexStreamingCall_891_0 =>
                {
                    var transientScopeDisposal = new List<object>();
                    var disposal = new ConcurrentStack<object>();
                    if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Voice.Grpc.VoiceDuplexStream\" instance anymore.");
                    try
                    {
                        Interlocked.Increment(ref resolutionCounter_1_21);
                        var localInstance5 = CreateVoiceDuplexStream_904_3(asyncDuplexStreamingCall_891_0, disposal, transientScopeDisposal);
                        if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Voice.Grpc.VoiceDuplexStream\" instance anymore.");
                        _disposal_1_5.Push(disposal);
                        transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            transientScopeDisposal_1_23.AddRange(transientScopeDisposal);
                        }
                        finally
                        {
                            transientScopeDisposalLock_1_24.Release();
                        }
                        return localInstance5;
                    }
                    catch (Exception exception)
                    {
                        throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, disposal, transientScopeDisposal);
                    }
                    finally
                    {
                        Interlocked.Decrement(ref resolutionCounter_1_21);
                        DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                    }
                });
                // The MetadataProvider property comes from the container-instance getter, a
                // separate resolution path from the Lazy factory handed to the context.
                var localInstance20 = GetContainerInstanceMetadataProvider_311_0();
                // The logger passed to the context is the same object that is assigned to the
                // client's Logger property.
                var localInstance21 = new Rpc.Voice.Grpc.VoiceGrpcClient(localInstance8, localInstance18)
                {
                    VoiceDuplexStreamFactory = localInstance19,
                    MetadataProvider = localInstance20,
                    Logger = localInstance16
                };
                // The client is put on this resolution's disposal stack, so it travels with that
                // stack into _disposal_1_5.
                disposal.Push(localInstance21);
                // If disposal happened during the build, the throw keeps the client out of the
                // field and sends it, with the collected stack, to the exception handler.
                if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Voice.Grpc.VoiceGrpcClient\" instance anymore.");
                _disposal_1_5.Push(disposal);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(transientScopeDisposal);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                // The field is set only after registration succeeds; if any step throws, it stays
                // null and the next call tries the build again.
                _containerInstanceFieldVoiceGrpcClient_1_622 = localInstance21;
            }
            catch (Exception exception)
            {
                throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, disposal, transientScopeDisposal);
            }
            finally
            {
                Interlocked.Decrement(ref resolutionCounter_1_21);
                DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            // Releases the local copy in finally, so a failed build does not leave later callers
            // blocked.
            containerInstanceLock_1_623?.Release();
        }
        // Reached only after a successful build on this path, not after an exception or the early
        // return inside the lock. Clearing the lock means later callers that find the field null
        // skip waiting, and the fast path normally returns first.
        _containerInstanceLock_1_623 = null;
        return _containerInstanceFieldVoiceGrpcClient_1_622;
    }
    /// <summary>
    /// Returns the one InteractiveTextClient this container holds, using the same double-checked
    /// build as the voice client. The view model reaches the URL resolver factory and request
    /// factory getters only during the build; after caching, later calls return the same client for
    /// any view model.
    /// </summary>
    private InteractiveTextClient GetContainerInstanceInteractiveTextClient_863_1(IMiniDeepLViewModel iMiniDeepLViewModel)
    {
        var transientScopeDisposal = new List<object>();
        var disposal = new ConcurrentStack<object>();
        if (_containerInstanceFieldInteractiveTextClient_1_624 != null) return _containerInstanceFieldInteractiveTextClient_1_624;
        var containerInstanceLock_1_625 = _containerInstanceLock_1_625;
        containerInstanceLock_1_625?.Wait();
        try
        {
            if (_containerInstanceFieldInteractiveTextClient_1_624 != null) return _containerInstanceFieldInteractiveTextClient_1_624;
            if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Ita.OneShot.InteractiveTextClient\" instance anymore.");
            try
            {
                Interlocked.Increment(ref resolutionCounter_1_21);
                var localInstance22 = GetContainerInstanceServerInformation_33_0();
                // Every call of this factory creates a new HTTP client builder, so the client can
                // obtain fresh builders rather than sharing one.
                var localInstance23 = new Func<IHttpClientBuilder>(() =>
                {
                    var transientScopeDisposal = new List<object>();
                    var disposal = new ConcurrentStack<object>();
                    if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Http.IHttpClientBuilder\" instance anymore.");
                    try
                    {
                        Interlocked.Increment(ref resolutionCounter_1_21);
                        var localInstance3 = CreateIHttpClientBuilder_367_2(disposal, transientScopeDisposal);
                        if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Http.IHttpClientBuilder\" instance anymore.");
                        _disposal_1_5.Push(disposal);
                        transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            transientScopeDisposal_1_23.AddRange(transientScopeDisposal);
                        }
                        finally
                        {
                            transientScopeDisposalLock_1_24.Release();
                        }
                        return localInstance3;
                    }
                    catch (Exception exception)
                    {
                        throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, disposal, transientScopeDisposal);
                    }
                    finally
                    {
                        Interlocked.Decrement(ref resolutionCounter_1_21);
                        DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                    }
                });
                var localInstance25 = GetContainerInstanceCurrentUserFeatures_64_0();
                var localInstance26 = GetContainerInstanceDeveloperOptions_66_0();
                // This and the request factory below are the only dependencies resolved with the
                // view model; the rest come from parameterless container getters.
                var localInstance27 = GetContainerInstanceUrlResolverFactory_898_1(iMiniDeepLViewModel);
                var localInstance29 = GetContainerInstanceCultures_220_0();
                var localInstance30 = GetContainerInstanceAccountPreferencesHandling_233_0();
                var localInstance31 = GetContainerInstanceInactiveSubscriptionWarningPresenter_284_0();
                var localInstance32 = GetContainerInstanceLogger_34_0();
                // A new subscription checker is built for this client from user features, account
                // preferences, the warning presenter and the shared logger.
                var localInstance28 = new InactiveSubscriptionChecker(localInstance25, localInstance30, localInstance31, localInstance32);
                var localInstance33 = GetContainerInstanceDateTimeOffsetSource_114_0();
                // A new cache is created for each build and given the container's date-time-offset
                // source through its property.
                var localInstance35 = new InteractiveTextClientCache()
                {
                    DateTimeOffsetSource = localInstance33
                };
                var localInstance36 = GetContainerInstanceInteractiveTextClientRequestFactory_899_1(iMiniDeepLViewModel);
                // The five constructor arguments come first; cultures, checker, logger, cache and
                // request factory are then set as properties before the post-build disposed check.
                var localInstance24 = new InteractiveTextClient(localInstance22, localInstance23, localInstance25, localInstance26, localInstance27)
                {
                    Cultures = localInstance29,
                    InactiveSubscriptionChecker = localInstance28,
                    Logger = localInstance32,
                    InteractiveTextClientCache = localInstance35,
                    InteractiveTextClientRequestFactory = localInstance36
                };
                // A disposal that happened during the build throws here, so the client is never
                // stored and the exception handler receives the collected objects.
                if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Ita.OneShot.InteractiveTextClient\" instance anymore.");
                _disposal_1_5.Push(disposal);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(transientScopeDisposal);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                // As with the voice client, the field is set only after registration, so a failed
                // build leaves it null for a retry.
                _containerInstanceFieldInteractiveTextClient_1_624 = localInstance24;
            }
            catch (Exception exception)
            {
                throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, disposal, transientScopeDisposal);
            }
            finally
            {
                Interlocked.Decrement(ref resolutionCounter_1_21);
                DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_625?.Release();
        }
        // Set to null only after a successful build, under the same conditions as the voice
        // client's lock.
        _containerInstanceLock_1_625 = null;
        return _containerInstanceFieldInteractiveTextClient_1_624;
    }
}
}
