/*
 * Lazily builds and caches one container-wide instance each of seven services: a browser sign-in
 * strategy, two renew retry policies, a discovery requester, a logger config factory, an OCR
 * helper and a formality page view model. Each instance is wired from other container getters.
 * Every getter follows the same double-checked sequence: a lock-free read of its cache field, then
 * a per-type lock and a second read, a disposed check, construction and a second disposed check.
 * It then registers the resolution's disposables with the container and publishes the instance. A
 * shared counter is raised for the span of each construction and passed, with the disposed flag,
 * to a disposal helper once it drops.
 */
#pragma warning disable

using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Threading;
namespace DeepL.DI
{
    internal sealed partial class Container
    {
        /// <summary>
        /// Returns the single cached strategy, creating it on the first successful call. The
        /// oidcClient argument is used only by that first construction; once the field is set,
        /// later calls return the cached instance and ignore whatever client they pass.
        /// </summary>
        private DeepL.Rpc.Oidc.Browser.InternalBrowserStrategy GetContainerInstanceInternalBrowserStrategy_407_1(IdentityModel.OidcClient.OidcClient oidcClient_407_0)
        {
                // Per-call collections: the list gathers objects owned by this resolution for the
                // transient scope, and the stack gathers disposables that are pushed as one unit
                // onto the container's disposal stack. Both are built before the fast path, so a
                // cached hit simply discards them.
                var localOwnedDisposalStack_1_18 = new System.Collections.Generic.List<object>();
                var resolutionDisposal = new System.Collections.Concurrent.ConcurrentStack<object>();
                // Fast path without locking: once the field is published, every caller returns
                // here without touching the lock.
                if(_containerInstanceFieldInternalBrowserStrategy_1_394 is not null) return _containerInstanceFieldInternalBrowserStrategy_1_394;
                // Copied to a local so the same lock object is released in the finally block, even
                // if the field is nulled in the meantime by a thread that completed construction.
                var containerInstanceLock_1_395 = _containerInstanceLock_1_395;
                // The null-conditional wait means that after the lock field has been cleared on
                // success, callers that slip past the first check do not block at all.
                containerInstanceLock_1_395?.Wait();
                try
                {
                    // Second check under the lock: a thread that waited while another built the
                    // instance returns that instance instead of building a second one. The finally
                    // block still releases the lock on this early return.
                    if(_containerInstanceFieldInternalBrowserStrategy_1_394 is not null) return _containerInstanceFieldInternalBrowserStrategy_1_394;
                    // Refuses to start a new construction once the container reports itself
                    // disposed, before any dependency is touched.
                    if(Disposed_1_2)
                    {
                        throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Oidc.Browser.InternalBrowserStrategy\" instance anymore.");
                    }
                    try
                    {
                        // The counter is raised inside the try so the matching decrement in
                        // finally runs on every exit path, including exceptions, keeping
                        // increments and decrements paired.
                        System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                        // The HTTP client builder is wrapped in a Lazy rather than built now, so
                        // its factory runs only when the strategy first reads Value. That may
                        // happen long after this method has returned. With the default Lazy mode
                        // the factory runs at most once, and if it throws, that exception is
                        // cached and rethrown on every later Value access.
                        var localForFunc_1_4 = new System.Lazy<DeepL.Rpc.Http.IHttpClientBuilder>(() =>
                        {
                            // The deferred resolution keeps its own collections, separate from the
                            // outer ones, because it completes or fails independently of the
                            // strategy's construction.
                            var localOwnedDisposalStack_2_18 = new System.Collections.Generic.List<object>();
                            var resolutionDisposal = new System.Collections.Concurrent.ConcurrentStack<object>();
                            // Checked at Value time rather than at wrap time: if the container was
                            // disposed between building the strategy and first using the builder,
                            // this throws instead of creating a new builder.
                            if(Disposed_1_2)
                            {
                                throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Http.IHttpClientBuilder\" instance anymore.");
                            }
                            try
                            {
                                System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                                // The factory receives both collections so that anything it
                                // creates that needs disposal can be recorded against this
                                // deferred resolution.
                                var result_2_17 = CreateIHttpClientBuilder_367_2(resolutionDisposal, localOwnedDisposalStack_2_18);
                                // Re-checked after construction because disposal may have begun
                                // while the builder was being created. Throwing here sends the
                                // fresh objects through the catch-block cleanup instead of
                                // registering them with a container that is shutting down.
                                if(Disposed_1_2)
                                {
                                    throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Http.IHttpClientBuilder\" instance anymore.");
                                }
                                // Registers the whole per-resolution stack as one entry on the
                                // container's disposal stack. This happens only after the
                                // post-construction check has passed.
                                _disposal_1_5.Push(resolutionDisposal);
                                // The transient-scope list is shared by all resolutions, so
                                // appends are serialized with this lock and released in finally
                                // even if AddRange throws.
                                transientScopeDisposalLock_1_24.Wait();
                                try
                                {
                                    transientScopeDisposal_1_23.AddRange(localOwnedDisposalStack_2_18);
                                }
                                finally
                                {
                                    transientScopeDisposalLock_1_24.Release();
                                }
                                // Returned to the Lazy, which stores it for all later Value reads.
                                return result_2_17;
                            }
                            catch(System.Exception e)
                            {
                                // Any failure hands the exception and both collections to the
                                // dispose helper, and the exception that helper returns is what
                                // gets thrown.
                                throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, resolutionDisposal, localOwnedDisposalStack_2_18);
                            }
                            finally
                            {
                                // Drops the in-flight count raised at the start of this deferred
                                // resolution.
                                System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                                // Passes the disposed flag, the counter and the release delegate
                                // by reference so the helper sees their current values after the
                                // decrement.
                                MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                            }
                        });
                        // The URL builder is created eagerly and receives the container's shared
                        // current-culture instance. Each strategy therefore gets its own builder,
                        // but all of them share one culture source.
                        var localForConstructor_1_11 = new DeepL.Rpc.Oidc.Browser.AuthorizationUrlBuilder((DeepL.Utilities.Culture.ICurrentCultureInfo)GetContainerInstanceCurrentCultureInfo_39_0());
                        // The constructor takes only the OIDC client; the two collaborators are
                        // assigned through the initializer after construction, so any code inside
                        // the constructor cannot see them yet.
                        var result_1_16 = new DeepL.Rpc.Oidc.Browser.InternalBrowserStrategy(oidcClient_407_0)
                        {
                            HttpClientBuilder =  localForFunc_1_4 ,
                            AuthorizationUrlBuilder =  localForConstructor_1_11
                        };
                        // Second disposed check, made after the strategy and its URL builder exist
                        // and before anything is registered or published.
                        if(Disposed_1_2)
                        {
                            throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Oidc.Browser.InternalBrowserStrategy\" instance anymore.");
                        }
                        // Registration happens before the field is assigned, so a published
                        // instance always has its disposables already recorded with the container.
                        _disposal_1_5.Push(resolutionDisposal);
                        transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            transientScopeDisposal_1_23.AddRange(localOwnedDisposalStack_1_18);
                        }
                        finally
                        {
                            transientScopeDisposalLock_1_24.Release();
                        }
                        // Publishing is the last step inside the try. An exception anywhere
                        // earlier leaves the field null, so the next caller retries under the lock
                        // rather than receiving a partial object.
                        _containerInstanceFieldInternalBrowserStrategy_1_394 = result_1_16;
                    }
                    catch(System.Exception e)
                    {
                        // Same cleanup route as the deferred builder, but with the outer
                        // collections belonging to the strategy's own resolution.
                        throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, resolutionDisposal, localOwnedDisposalStack_1_18);
                    }
                    finally
                    {
                        System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                        MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                    }
                }
                finally
                {
                    // Runs on every exit from the locked region, including the early return of an
                    // already-built instance and any thrown exception.
                    containerInstanceLock_1_395?.Release();
                }
                // Reached only after a successful build by this thread. Clearing the lock field
                // removes all waiting for later callers; after a failure the lock is kept, so the
                // retry is still serialized.
                _containerInstanceLock_1_395 = null;
                // Read from the field rather than the local result so every path out of the method
                // returns the same published instance.
                return _containerInstanceFieldInternalBrowserStrategy_1_394;
        }

        /// <summary>
        /// Caches one renew retry policy built from the delay function and time span passed in.
        /// Only the first successful call's arguments take effect; later calls return that policy
        /// regardless of their arguments.
        /// </summary>
        private DeepL.Rpc.Oidc.RenewRetryPolicy GetContainerInstanceRenewRetryPolicy_409_2(System.Func<int,System.TimeSpan> func_409_0, System.TimeSpan timeSpan_409_1)
        {
                var localOwnedDisposalStack_1_18 = new System.Collections.Generic.List<object>();
                var resolutionDisposal = new System.Collections.Concurrent.ConcurrentStack<object>();
                // Same fast path and locking sequence as the strategy getter, here guarding the
                // retry policy's cache field with its own lock, so building it never waits on the
                // other types' locks.
                if(_containerInstanceFieldRenewRetryPolicy_1_396 is not null) return _containerInstanceFieldRenewRetryPolicy_1_396;
                var containerInstanceLock_1_397 = _containerInstanceLock_1_397;
                containerInstanceLock_1_397?.Wait();
                try
                {
                    if(_containerInstanceFieldRenewRetryPolicy_1_396 is not null) return _containerInstanceFieldRenewRetryPolicy_1_396;
                    if(Disposed_1_2)
                    {
                        throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Oidc.RenewRetryPolicy\" instance anymore.");
                    }
                    try
                    {
                        System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                        // The logger is the container's shared instance, while the transient error
                        // checker on the next line is created new for this policy alone.
                        var localFor_1_7 = GetContainerInstanceLogger_34_0();
                        var localFor_1_9 = new DeepL.Rpc.Oidc.TransientRenewErrorChecker();
                        // The caller's delay function and time span are passed through unchanged;
                        // the logger and checker are cast to the interfaces the constructor
                        // expects.
                        var result_1_13 = new DeepL.Rpc.Oidc.RenewRetryPolicy(func_409_0, timeSpan_409_1, (DeepL.Utilities.Logging.ILogger)localFor_1_7, (DeepL.Rpc.Oidc.ITransientRenewErrorChecker)localFor_1_9);
                        if(Disposed_1_2)
                        {
                            throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Oidc.RenewRetryPolicy\" instance anymore.");
                        }
                        _disposal_1_5.Push(resolutionDisposal);
                        transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            transientScopeDisposal_1_23.AddRange(localOwnedDisposalStack_1_18);
                        }
                        finally
                        {
                            transientScopeDisposalLock_1_24.Release();
                        }
                        // Published only after disposal registration, so a failed build leaves the
                        // field null and lets a later call try again with its own arguments.
                        _containerInstanceFieldRenewRetryPolicy_1_396 = result_1_13;
                    }
                    catch(System.Exception e)
                    {
                        throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, resolutionDisposal, localOwnedDisposalStack_1_18);
                    }
                    finally
                    {
                        System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                        MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                    }
                }
                finally
                {
                    containerInstanceLock_1_397?.Release();
                }
                // Cleared only on success, as in the other getters, after which the fast path
                // alone serves every caller.
                _containerInstanceLock_1_397 = null;
                return _containerInstanceFieldRenewRetryPolicy_1_396;
        }

        /// <summary>
        /// Builds the legacy renew retry policy from the same kind of inputs as the newer policy,
        /// but caches it in its own field under its own lock. The two policies are therefore
        /// independent instances, each fixed by the arguments of its own first successful call.
        /// </summary>
        private DeepL.Rpc.Oidc.Legacy.RenewLegacyRetryPolicy GetContainerInstanceRenewLegacyRetryPolicy_410_2(System.Func<int,System.TimeSpan> func_410_0, System.TimeSpan timeSpan_410_1)
        {
                var localOwnedDisposalStack_1_18 = new System.Collections.Generic.List<object>();
                var resolutionDisposal = new System.Collections.Concurrent.ConcurrentStack<object>();
                if(_containerInstanceFieldRenewLegacyRetryPolicy_1_398 is not null) return _containerInstanceFieldRenewLegacyRetryPolicy_1_398;
                var containerInstanceLock_1_399 = _containerInstanceLock_1_399;
                containerInstanceLock_1_399?.Wait();
                try
                {
                    if(_containerInstanceFieldRenewLegacyRetryPolicy_1_398 is not null) return _containerInstanceFieldRenewLegacyRetryPolicy_1_398;
                    if(Disposed_1_2)
                    {
                        throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Oidc.Legacy.RenewLegacyRetryPolicy\" instance anymore.");
                    }
                    try
                    {
                        System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                        // Shares the container's logger with the newer policy but receives a
                        // separate error checker instance, so the two policies share no checker
                        // state.
                        var localFor_1_7 = GetContainerInstanceLogger_34_0();
                        var localFor_1_9 = new DeepL.Rpc.Oidc.TransientRenewErrorChecker();
                        // Arguments arrive in the same order as for the newer policy: delay
                        // function, time span, logger, then transient error checker.
                        var result_1_13 = new DeepL.Rpc.Oidc.Legacy.RenewLegacyRetryPolicy(func_410_0, timeSpan_410_1, (DeepL.Utilities.Logging.ILogger)localFor_1_7, (DeepL.Rpc.Oidc.ITransientRenewErrorChecker)localFor_1_9);
                        if(Disposed_1_2)
                        {
                            throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Oidc.Legacy.RenewLegacyRetryPolicy\" instance anymore.");
                        }
                        _disposal_1_5.Push(resolutionDisposal);
                        transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            transientScopeDisposal_1_23.AddRange(localOwnedDisposalStack_1_18);
                        }
                        finally
                        {
                            transientScopeDisposalLock_1_24.Release();
                        }
                        // Assigned after the registration steps, keeping the rule that a visible
                        // instance has already been registered for disposal.
                        _containerInstanceFieldRenewLegacyRetryPolicy_1_398 = result_1_13;
                    }
                    catch(System.Exception e)
                    {
                        throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, resolutionDisposal, localOwnedDisposalStack_1_18);
                    }
                    finally
                    {
                        System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                        MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                    }
                }
                finally
                {
                    containerInstanceLock_1_399?.Release();
                }
                _containerInstanceLock_1_399 = null;
                return _containerInstanceFieldRenewLegacyRetryPolicy_1_398;
        }

        /// <summary>
        /// Caches the discovery requester, which takes no arguments and receives all of its
        /// collaborators through property assignment rather than a constructor.
        /// </summary>
        private DeepL.Rpc.Oidc.Discovery.OidcRemoteDiscoveryRequester GetContainerInstanceOidcRemoteDiscoveryRequester_411_0()
        {
                var localOwnedDisposalStack_1_18 = new System.Collections.Generic.List<object>();
                var resolutionDisposal = new System.Collections.Concurrent.ConcurrentStack<object>();
                if(_containerInstanceFieldOidcRemoteDiscoveryRequester_1_400 is not null) return _containerInstanceFieldOidcRemoteDiscoveryRequester_1_400;
                var containerInstanceLock_1_401 = _containerInstanceLock_1_401;
                containerInstanceLock_1_401?.Wait();
                try
                {
                    if(_containerInstanceFieldOidcRemoteDiscoveryRequester_1_400 is not null) return _containerInstanceFieldOidcRemoteDiscoveryRequester_1_400;
                    if(Disposed_1_2)
                    {
                        throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Oidc.Discovery.OidcRemoteDiscoveryRequester\" instance anymore.");
                    }
                    try
                    {
                        System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                        // Logger and route configuration both come from container-wide getters, so
                        // they are the same objects other services receive.
                        var localFor_1_7 = GetContainerInstanceLogger_34_0();
                        var localFor_1_9 = GetContainerInstanceOidcRouteConfiguration_198_0();
                        // A new HTTP client builder is created for this requester, wrapping the
                        // container's shared builder store. Builder objects are therefore per
                        // consumer, while the store behind them is shared.
                        var localFor_1_11 = new DeepL.Rpc.Http.HttpClientBuilder((DeepL.Rpc.Http.IHttpClientBuilderStore)GetContainerInstanceHttpClientBuilderStore_463_0());
                        // Constructed with no arguments and filled by the initializer, so the
                        // three properties are unset while the constructor body runs.
                        var result_1_18 = new DeepL.Rpc.Oidc.Discovery.OidcRemoteDiscoveryRequester()
                        {
                            Logger = (DeepL.Utilities.Logging.ILogger)localFor_1_7, OidcRouteConfiguration = (DeepL.Models.Routing.IOidcRouteConfiguration)localFor_1_9, HttpClientBuilder = localFor_1_11
                        };
                        if(Disposed_1_2)
                        {
                            throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Oidc.Discovery.OidcRemoteDiscoveryRequester\" instance anymore.");
                        }
                        _disposal_1_5.Push(resolutionDisposal);
                        transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            transientScopeDisposal_1_23.AddRange(localOwnedDisposalStack_1_18);
                        }
                        finally
                        {
                            transientScopeDisposalLock_1_24.Release();
                        }
                        // Assigned only after the disposed re-check and registration succeed; an
                        // exception in between leaves the field null.
                        _containerInstanceFieldOidcRemoteDiscoveryRequester_1_400 = result_1_18;
                    }
                    catch(System.Exception e)
                    {
                        throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, resolutionDisposal, localOwnedDisposalStack_1_18);
                    }
                    finally
                    {
                        System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                        MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                    }
                }
                finally
                {
                    containerInstanceLock_1_401?.Release();
                }
                _containerInstanceLock_1_401 = null;
                return _containerInstanceFieldOidcRemoteDiscoveryRequester_1_400;
        }

        /// <summary>
        /// Caches the logger configuration factory, whose only input is the settings object taken
        /// from another container getter.
        /// </summary>
        private DeepL.DI.Factories.SentryLoggerConfigFactory GetContainerInstanceSentryLoggerConfigFactory_412_0()
        {
                var localOwnedDisposalStack_1_18 = new System.Collections.Generic.List<object>();
                var resolutionDisposal = new System.Collections.Concurrent.ConcurrentStack<object>();
                if(_containerInstanceFieldSentryLoggerConfigFactory_1_402 is not null) return _containerInstanceFieldSentryLoggerConfigFactory_1_402;
                var containerInstanceLock_1_403 = _containerInstanceLock_1_403;
                containerInstanceLock_1_403?.Wait();
                try
                {
                    if(_containerInstanceFieldSentryLoggerConfigFactory_1_402 is not null) return _containerInstanceFieldSentryLoggerConfigFactory_1_402;
                    if(Disposed_1_2)
                    {
                        throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.DI.Factories.SentryLoggerConfigFactory\" instance anymore.");
                    }
                    try
                    {
                        System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                        // The settings value is fetched first and then passed through the
                        // container's settings factory method before it reaches the constructor.
                        var localForConstructor_1_8 = GetContainerInstanceGetSettings_165_0();
                        // Construction is the single step that can fail between the two disposed
                        // checks; on failure the catch block runs the shared cleanup.
                        var result_1_15 = new DeepL.DI.Factories.SentryLoggerConfigFactory(DIE_Factory_ISettings(localForConstructor_1_8));
                        if(Disposed_1_2)
                        {
                            throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.DI.Factories.SentryLoggerConfigFactory\" instance anymore.");
                        }
                        _disposal_1_5.Push(resolutionDisposal);
                        transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            transientScopeDisposal_1_23.AddRange(localOwnedDisposalStack_1_18);
                        }
                        finally
                        {
                            transientScopeDisposalLock_1_24.Release();
                        }
                        // From here on, every call reuses this factory and the settings it
                        // captured at construction.
                        _containerInstanceFieldSentryLoggerConfigFactory_1_402 = result_1_15;
                    }
                    catch(System.Exception e)
                    {
                        throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, resolutionDisposal, localOwnedDisposalStack_1_18);
                    }
                    finally
                    {
                        System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                        MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                    }
                }
                finally
                {
                    containerInstanceLock_1_403?.Release();
                }
                _containerInstanceLock_1_403 = null;
                return _containerInstanceFieldSentryLoggerConfigFactory_1_402;
        }

        /// <summary>
        /// Caches the OCR helper, built around an environment variable manager and a logger.
        /// </summary>
        private DeepL.Views.Ocr.TesseractUtils GetContainerInstanceTesseractUtils_422_0()
        {
                var localOwnedDisposalStack_1_18 = new System.Collections.Generic.List<object>();
                var resolutionDisposal = new System.Collections.Concurrent.ConcurrentStack<object>();
                if(_containerInstanceFieldTesseractUtils_1_404 is not null) return _containerInstanceFieldTesseractUtils_1_404;
                var containerInstanceLock_1_405 = _containerInstanceLock_1_405;
                containerInstanceLock_1_405?.Wait();
                try
                {
                    if(_containerInstanceFieldTesseractUtils_1_404 is not null) return _containerInstanceFieldTesseractUtils_1_404;
                    if(Disposed_1_2)
                    {
                        throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Ocr.TesseractUtils\" instance anymore.");
                    }
                    try
                    {
                        System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                        // One logger instance is fetched once and handed to both the environment
                        // variable manager and the helper, so both write through the same object.
                        var localFor_1_7 = GetContainerInstanceLogger_34_0();
                        // The environment variable manager is created new for this helper and is
                        // not cached by the container, so it lives only through the helper that
                        // holds it.
                        var localFor_1_10 = new DeepL.Utilities.Environment.EnvironmentVariableManager((DeepL.Utilities.Logging.ILogger)localFor_1_7);
                        var result_1_16 = new DeepL.Views.Ocr.TesseractUtils((DeepL.Utilities.Environment.IEnvironmentVariableManager)localFor_1_10, (DeepL.Utilities.Logging.ILogger)localFor_1_7);
                        if(Disposed_1_2)
                        {
                            throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Ocr.TesseractUtils\" instance anymore.");
                        }
                        _disposal_1_5.Push(resolutionDisposal);
                        transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            transientScopeDisposal_1_23.AddRange(localOwnedDisposalStack_1_18);
                        }
                        finally
                        {
                            transientScopeDisposalLock_1_24.Release();
                        }
                        // Published after registration, following the same ordering rule as the
                        // other getters.
                        _containerInstanceFieldTesseractUtils_1_404 = result_1_16;
                    }
                    catch(System.Exception e)
                    {
                        throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, resolutionDisposal, localOwnedDisposalStack_1_18);
                    }
                    finally
                    {
                        System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                        MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                    }
                }
                finally
                {
                    containerInstanceLock_1_405?.Release();
                }
                _containerInstanceLock_1_405 = null;
                return _containerInstanceFieldTesseractUtils_1_404;
        }

        /// <summary>
        /// Caches the formality page view model. Of the getters shown, it is the only one that
        /// pushes its result onto the resolution's disposal stack.
        /// </summary>
        private DeepL.ViewModels.FeaturesModal.FormalityPageViewModel GetContainerInstanceFormalityPageViewModel_423_0()
        {
                var localOwnedDisposalStack_1_18 = new System.Collections.Generic.List<object>();
                var resolutionDisposal = new System.Collections.Concurrent.ConcurrentStack<object>();
                if(_containerInstanceFieldFormalityPageViewModel_1_406 is not null) return _containerInstanceFieldFormalityPageViewModel_1_406;
                var containerInstanceLock_1_407 = _containerInstanceLock_1_407;
                containerInstanceLock_1_407?.Wait();
                try
                {
                    if(_containerInstanceFieldFormalityPageViewModel_1_406 is not null) return _containerInstanceFieldFormalityPageViewModel_1_406;
                    if(Disposed_1_2)
                    {
                        throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.FeaturesModal.FormalityPageViewModel\" instance anymore.");
                    }
                    try
                    {
                        System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                        // All dependencies except the configuration handler are shared container
                        // instances: user features, external site display, main scheduler owner,
                        // event aggregator and current texts.
                        var localForConstructor_1_8 = GetContainerInstanceCurrentUserFeatures_64_0();
                        var localFor_1_12 = GetContainerInstanceDisplayExternalSites_134_0();
                        var localFor_1_14 = GetContainerInstanceDispatcherSchedulerOwner_49_0();
                        var localFor_1_18 = GetContainerInstanceEventAggregator_61_0();
                        var localFor_1_20 = GetContainerInstanceCurrentTextsViewModel_40_0();
                        // The configuration handler is created new for this view model around the
                        // shared options repository, so its wrapper is private to this view model
                        // while the stored options are shared.
                        var localFor_1_22 = new DeepL.Persistence.Option.Handling.DialogConfigurationConfigurationHandling((DeepL.Persistence.IRepository<DeepL.Persistence.Option.Entities.Options>)GetContainerInstanceOptionsRepository_107_0());
                        // Three dependencies go through the constructor and three through the
                        // initializer, so the event publisher, texts and page configuration are
                        // not yet set while the constructor runs.
                        var result_1_28 = new DeepL.ViewModels.FeaturesModal.FormalityPageViewModel((DeepL.Models.Oidc.Api.ICurrentUserFeatures)localForConstructor_1_8, (DeepL.ViewModels.Dialogs.Display.IDisplayExternalSites)localFor_1_12, (DeepL.Utilities.Scheduling.IHaveMainScheduler)localFor_1_14)
                        {
                            EventPublisher = (DeepL.Utilities.Events.IEventPublisher)localFor_1_18, CurrentTextsViewModel = (MrMeeseeks.ResXToViewModelGenerator.ICurrentTextsViewModel)localFor_1_20, FeaturesModalPageConfigurationConfiguration = (DeepL.Models.OptionsHandling.IFeaturesModalPageConfigurationHandling)localFor_1_22
                        };
                        // Pushing the view model onto the resolution stack before the disposed
                        // re-check means that, if that check throws, the view model is among the
                        // objects handed to the cleanup helper. On success it is disposed with the
                        // stack registered on the next lines.
                        resolutionDisposal.Push(result_1_28);
                        if(Disposed_1_2)
                        {
                            throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.FeaturesModal.FormalityPageViewModel\" instance anymore.");
                        }
                        _disposal_1_5.Push(resolutionDisposal);
                        transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            transientScopeDisposal_1_23.AddRange(localOwnedDisposalStack_1_18);
                        }
                        finally
                        {
                            transientScopeDisposalLock_1_24.Release();
                        }
                        // Set last, so a view model whose construction or registration failed is
                        // never returned from the cache.
                        _containerInstanceFieldFormalityPageViewModel_1_406 = result_1_28;
                    }
                    catch(System.Exception e)
                    {
                        throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, resolutionDisposal, localOwnedDisposalStack_1_18);
                    }
                    finally
                    {
                        System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                        MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                    }
                }
                finally
                {
                    containerInstanceLock_1_407?.Release();
                }
                // Cleared only after a successful build, so the remaining calls return the cached
                // view model from the fast path without taking the lock.
                _containerInstanceLock_1_407 = null;
                return _containerInstanceFieldFormalityPageViewModel_1_406;
        }
    }
}
