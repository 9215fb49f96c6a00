/*
 * Lazily creates and caches six objects that the container shares for its lifetime: a legacy renew
 * requester, OIDC discovery, route configuration, registry manager, block-usage window view model
 * and main window tab selector. Once the cached field is set, each getter returns it without
 * locking. Otherwise it waits on a per-object lock, checks the field again, refuses to build if
 * the container is disposed, and resolves dependencies through other container getters before
 * constructing. While building, it keeps resolutionCounter_1_21 raised and gathers created
 * disposables in a local stack, which goes to _disposal_1_5 on success or to DisposeUtility_0_0's
 * exception handler on failure. After the first successful build the lock field is set to null, so
 * later calls skip it.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using DeepL.Models.Localization;
using DeepL.ViewModels.B2B.BlockUsage;
using MrMeeseeks.DIE;

#pragma warning disable
namespace DeepL.DI
{
    internal sealed partial class Container : IDisposableRange_0_9, Container.ITransientScope_1_27, IAsyncDisposable, IDisposable
    {
        /// <summary>
        /// Returns the single LegacyRenewRequester, building it on first use with the container's
        /// shared logger assigned through its Logger property; concurrent first callers all receive
        /// the same instance.
        /// </summary>
        private global::DeepL.Rpc.Oidc.Legacy.LegacyRenewRequester GetContainerInstanceLegacyRenewRequester_202_0()
        {
            // Collects objects created during this resolution that need handling beyond the
            // ordinary disposal stack; it is appended to transientScopeDisposal_1_23 on success
            // and passed to the exception handler on failure.
            var exceptionalDisposal = new List<object>();
            // Local stack of disposables built by this call; it only joins the container-wide
            // _disposal_1_5 once construction has fully succeeded.
            var disposal = new ConcurrentStack<object>();
            // Fast path: once the field holds an instance, no lock or disposal check is made, so a
            // cached instance is still returned after the container is disposed.
            if (this._containerInstanceFieldLegacyRenewRequester_1_236 is {} val)
            {
                return val;
            }
            // The lock is copied to a local so the matching Release below hits the same object
            // even if another thread sets the field to null in between.
            var containerInstanceLock_1_237 = this._containerInstanceLock_1_237;
            // A null lock means an earlier call already stored the instance; the recheck inside
            // the try then returns it without waiting.
            containerInstanceLock_1_237?.Wait();
            #pragma warning disable
            try
            {
                // Second check under the lock: a thread that was blocked while another built the
                // instance returns that instance instead of building a second one.
                if (this._containerInstanceFieldLegacyRenewRequester_1_236 is {} existingVal) return existingVal;
                // Building is refused once the container is disposed, so no new object is created
                // that the disposal pass could miss.
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $$"""[DIE] This scope "global::DeepL.DI.Container" is already disposed, so it can't create a "global::DeepL.Rpc.Oidc.Legacy.LegacyRenewRequester" instance anymore.""");
                }
                try
                {
                    // Raised for the whole resolution and lowered in the finally below, so the
                    // count stays balanced even when construction throws.
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    // The logger comes from its own cached getter, so this requester shares the
                    // logger instance used by the other objects in this container.
                    var loggerService202_57 = GetContainerInstanceLogger_34_0();
                    var localLegacyRenewRequester_202_32 = new global::DeepL.Rpc.Oidc.Legacy.LegacyRenewRequester() { Logger = loggerService202_57, };
                    // Checked again after construction because disposal may have started while
                    // dependencies were being resolved; throwing here sends the fresh object to
                    // the exception handler instead of the cache.
                    if (Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $$"""[DIE] This scope "global::DeepL.DI.Container" is already disposed, so it can't create a "global::DeepL.Rpc.Oidc.Legacy.LegacyRenewRequester" instance anymore.""");
                    }
                    // Hands the local stack to the container so the objects pushed into it are
                    // included when the container's disposal stacks are processed.
                    _disposal_1_5.Push(disposal);
                    // transientScopeDisposal_1_23 is a plain List, so additions from concurrent
                    // resolutions are serialized by this lock.
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(exceptionalDisposal);
                    }
                    finally
                    {
                        // Released in a finally so a failing AddRange cannot leave the list lock
                        // held and block every later resolution.
                        transientScopeDisposalLock_1_24.Release();
                    }
                    // The field is set only after all bookkeeping succeeded; if anything before
                    // this throws, the field stays null and the next call tries to build again.
                    this._containerInstanceFieldLegacyRenewRequester_1_236 = localLegacyRenewRequester_202_32;
                }
                catch (global::System.Exception e)
                {
                    // The helper receives the partly filled disposal stack and list together with
                    // the original exception, and whatever it returns is thrown to the caller.
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, disposal, exceptionalDisposal);
                }
                finally
                {
                    // Lowered before calling the release helper so the helper sees the count
                    // without this resolution in it.
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    // The disposed flag and the counter are passed by ref, so the helper reads
                    // their current values rather than copies taken before the decrement.
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                // Releases the lock the waiting threads are blocked on; they then find the stored
                // field in the recheck and return it.
                containerInstanceLock_1_237?.Release();
            }
            #pragma warning restore
            // Only reached after a successful build or an early return from the recheck, never
            // after an exception, so a failed build keeps its lock for the retry.
            this._containerInstanceLock_1_237 = null;
            // Returns the stored field rather than the local, which yields the same instance for
            // every caller.
            return _containerInstanceFieldLegacyRenewRequester_1_236;
        }

        /// <summary>
        /// Returns the single OidcDiscovery, wiring it to remote, local and resource discovery data
        /// providers plus a background scheduler owner; it follows the same locking, disposal-check
        /// and bookkeeping sequence as the requester getter.
        /// </summary>
        private global::DeepL.Rpc.Oidc.Discovery.OidcDiscovery GetContainerInstanceOidcDiscovery_203_0()
        {
            var exceptionalDisposal = new List<object>();
            var disposal = new ConcurrentStack<object>();
            if (this._containerInstanceFieldOidcDiscovery_1_238 is {} val)
            {
                return val;
            }
            var containerInstanceLock_1_239 = this._containerInstanceLock_1_239;
            containerInstanceLock_1_239?.Wait();
            #pragma warning disable
            try
            {
                if (this._containerInstanceFieldOidcDiscovery_1_238 is {} existingVal) return existingVal;
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $$"""[DIE] This scope "global::DeepL.DI.Container" is already disposed, so it can't create a "global::DeepL.Rpc.Oidc.Discovery.OidcDiscovery" instance anymore.""");
                }
                try
                {
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    // These five dependencies come from their own cached getters and are shared
                    // with the rest of the container; only the two providers built below are new
                    // here.
                    var appIndependentSchedulersOwner203_131 = GetContainerInstanceAppIndependentSchedulersOwner_46_0();
                    var remoteDiscoveryDataProvider203_118 = GetContainerInstanceRemoteDiscoveryDataProvider_309_0();
                    var fileSystemService203_105 = GetContainerInstanceFileSystem_106_0();
                    var appSpecificPaths203_93 = GetContainerInstanceAppSpecificPaths_87_0();
                    var loggerService203_81 = GetContainerInstanceLogger_34_0();
                    // Server information is resolved once and given to both the local and the
                    // resource provider, so they see the same instance.
                    var serverInformation203_49 = GetContainerInstanceServerInformation_33_0();
                    // The local provider is created fresh in this method and gets the file system,
                    // app paths, logger and server information through property initializers; it
                    // is not pushed onto the disposal stack.
                    var localDiscoveryDataProvider203_40 = new global::DeepL.Rpc.Oidc.Discovery.LocalDiscoveryDataProvider() { FileSystem = fileSystemService203_105, AppSpecificPaths = appSpecificPaths203_93, Logger = loggerService203_81, ServerInformation = serverInformation203_49, };
                    // The resource provider shares the logger and server information with the
                    // local provider but needs no file system or paths.
                    var resourceDiscoveryDataProvider203_29 = new global::DeepL.Rpc.Oidc.Discovery.ResourceDiscoveryDataProvider() { Logger = loggerService203_81, ServerInformation = serverInformation203_49, };
                    // The scheduler owner is assigned to HaveBackgroundScheduler, so the discovery
                    // object gets its background scheduling from the container-wide owner.
                    var localOidcDiscovery203_25 = new global::DeepL.Rpc.Oidc.Discovery.OidcDiscovery() { HaveBackgroundScheduler = appIndependentSchedulersOwner203_131, RemoteDiscoveryDataProvider = remoteDiscoveryDataProvider203_118, LocalDiscoveryDataProvider = localDiscoveryDataProvider203_40, ResourceDiscoveryDataProvider = resourceDiscoveryDataProvider203_29, Logger = loggerService203_81, };
                    // Rechecked after construction for the same reason as in the requester getter:
                    // a disposal that starts mid-build must keep the new object out of the cache.
                    if (Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $$"""[DIE] This scope "global::DeepL.DI.Container" is already disposed, so it can't create a "global::DeepL.Rpc.Oidc.Discovery.OidcDiscovery" instance anymore.""");
                    }
                    _disposal_1_5.Push(disposal);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(exceptionalDisposal);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    // Stored only after the disposal stack and list were handed over, so a failure
                    // leaves the field null for a later retry.
                    this._containerInstanceFieldOidcDiscovery_1_238 = localOidcDiscovery203_25;
                }
                catch (global::System.Exception e)
                {
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, disposal, exceptionalDisposal);
                }
                finally
                {
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_239?.Release();
            }
            #pragma warning restore
            // Cleared only on the success path, so later calls take the fast path without touching
            // a lock.
            this._containerInstanceLock_1_239 = null;
            return _containerInstanceFieldOidcDiscovery_1_238;
        }

        /// <summary>
        /// Returns the single RouteConfiguration, built through its constructor from settings, a
        /// base route configuration, app info, a culture parameter workaround and the current
        /// culture.
        /// </summary>
        private global::DeepL.ViewModels.Routing.RouteConfiguration GetContainerInstanceRouteConfiguration_206_0()
        {
            var exceptionalDisposal = new List<object>();
            var disposal = new ConcurrentStack<object>();
            if (this._containerInstanceFieldRouteConfiguration_1_240 is {} val)
            {
                return val;
            }
            var containerInstanceLock_1_241 = this._containerInstanceLock_1_241;
            containerInstanceLock_1_241?.Wait();
            #pragma warning disable
            try
            {
                if (this._containerInstanceFieldRouteConfiguration_1_240 is {} existingVal) return existingVal;
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $$"""[DIE] This scope "global::DeepL.DI.Container" is already disposed, so it can't create a "global::DeepL.ViewModels.Routing.RouteConfiguration" instance anymore.""");
                }
                try
                {
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    // The GetSettings instance is not passed on directly; it is converted to
                    // ISettings by DIE_Factory_ISettings below.
                    var getSettings206_169 = GetContainerInstanceGetSettings_165_0();
                    // The factory's result is what the route configuration receives as its
                    // settings argument.
                    var pISettings206_166 = (global::DeepL.ViewModels.Settings.ISettings)DIE_Factory_ISettings((global::DeepL.ViewModels.Settings.GetSettings) getSettings206_169);
                    // The base route configuration is a separate shared singleton, resolved
                    // through its own locked getter while this method's lock is held.
                    var baseRouteConfiguration206_156 = GetContainerInstanceBaseRouteConfiguration_237_0();
                    var appInfo206_56 = GetContainerInstanceAppInfo_45_0();
                    // A new CultureParameterWorkaround is created on this build, so the route
                    // configuration owns its own workaround rather than a shared one.
                    var cultureParameterWorkaround206_49 = (global::DeepL.Models.Localization.ICultureParameterWorkaround)new CultureParameterWorkaround();
                    var currentCultureInfo206_45 = GetContainerInstanceCurrentCultureInfo_39_0();
                    // Constructor arguments are positional; reordering them requires matching
                    // RouteConfiguration's constructor signature.
                    var localRouteConfiguration206_34 = new global::DeepL.ViewModels.Routing.RouteConfiguration(pISettings206_166, baseRouteConfiguration206_156, appInfo206_56, cultureParameterWorkaround206_49, currentCultureInfo206_45);
                    if (Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $$"""[DIE] This scope "global::DeepL.DI.Container" is already disposed, so it can't create a "global::DeepL.ViewModels.Routing.RouteConfiguration" instance anymore.""");
                    }
                    _disposal_1_5.Push(disposal);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(exceptionalDisposal);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    // Stored after bookkeeping; nothing in this method is pushed onto the disposal
                    // stack, so the pushed stack holds no objects from this method.
                    this._containerInstanceFieldRouteConfiguration_1_240 = localRouteConfiguration206_34;
                }
                catch (global::System.Exception e)
                {
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, disposal, exceptionalDisposal);
                }
                finally
                {
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_241?.Release();
            }
            #pragma warning restore
            this._containerInstanceLock_1_241 = null;
            return _containerInstanceFieldRouteConfiguration_1_240;
        }

        /// <summary>
        /// Returns the single RegistryManager and gives it two factory delegates; each delegate
        /// call later creates a registry wrapper and repeats the disposal-check and bookkeeping
        /// sequence for that wrapper.
        /// </summary>
        private global::DeepL.Utilities.Registry.RegistryManager GetContainerInstanceRegistryManager_208_0()
        {
            var exceptionalDisposal = new List<object>();
            var disposal = new ConcurrentStack<object>();
            if (this._containerInstanceFieldRegistryManager_1_242 is {} val)
            {
                return val;
            }
            var containerInstanceLock_1_243 = this._containerInstanceLock_1_243;
            containerInstanceLock_1_243?.Wait();
            #pragma warning disable
            try
            {
                if (this._containerInstanceFieldRegistryManager_1_242 is {} existingVal) return existingVal;
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $$"""[DIE] This scope "global::DeepL.DI.Container" is already disposed, so it can't create a "global::DeepL.Utilities.Registry.RegistryManager" instance anymore.""");
                }
                try
                {
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    // Factory that turns a Microsoft.Win32.RegistryKey into an IRegistryKey
                    // wrapper; it captures the container, so it still checks disposal on each call
                    // long after the manager was built.
                    Func<global::Microsoft.Win32.RegistryKey, global::DeepL.Utilities.Registry.IRegistryKey> local_315_25_5_37 = (global::Microsoft.Win32.RegistryKey registryKey_315_0) =>
                    {
                        // The lambda declares its own disposal stack and list, separate from the
                        // enclosing method's, so each wrapper's bookkeeping stands alone.
                        var exceptionalDisposal = new List<object>();
                        var disposal = new ConcurrentStack<object>();
                        // A call made after the container is disposed throws
                        // ObjectDisposedException instead of creating a wrapper.
                        if (Disposed_1_2)
                        {
                            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $$"""[DIE] This scope "global::DeepL.DI.Container" is already disposed, so it can't create a "global::DeepL.Utilities.Registry.IRegistryKey" instance anymore.""");
                        }
                        try
                        {
                            // Each wrapper creation raises the resolution counter for its
                            // duration, the same as a top-level resolution.
                            global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                            // The wrapper is built by CreateIRegistryKey_370_3, which receives
                            // this call's disposal stack and list so anything it registers is
                            // tracked with this call.
                            global::DeepL.Utilities.Registry.IRegistryKey localRegistryKeyWrapper_315_22 = CreateIRegistryKey_370_3(registryKey_315_0, disposal, exceptionalDisposal);
                            if (Disposed_1_2)
                            {
                                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $$"""[DIE] This scope "global::DeepL.DI.Container" is already disposed, so it can't create a "global::DeepL.Utilities.Registry.IRegistryKey" instance anymore.""");
                            }
                            // Every wrapper call pushes its own stack onto _disposal_1_5, so each
                            // wrapper created through the manager is tracked by the container.
                            _disposal_1_5.Push(disposal);
                            transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                transientScopeDisposal_1_23.AddRange(exceptionalDisposal);
                            }
                            finally
                            {
                                transientScopeDisposalLock_1_24.Release();
                            }
                            // Returned only after the bookkeeping completes; a failure here goes
                            // to the exception handler instead.
                            return localRegistryKeyWrapper_315_22;
                        }
                        catch (global::System.Exception e)
                        {
                            // Failures inside the factory are processed with this call's own stack
                            // and list, not the manager's.
                            throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, disposal, exceptionalDisposal);
                        }
                        finally
                        {
                            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                            // Runs on every wrapper call, successful or not, mirroring the
                            // top-level getters.
                            DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    };
                    // Factory that builds an IRegistryKeyInfo from a registry space and a subkey
                    // string, with the same per-call disposal checks and bookkeeping as the key
                    // factory above.
                    Func<global::DeepL.Utilities.Registry.RegistrySpace, string, global::DeepL.Utilities.Registry.IRegistryKeyInfo> local_316_29_6_41 = (global::DeepL.Utilities.Registry.RegistrySpace registrySpace_316_0, string registrySubKey_316_1) =>
                    {
                        var exceptionalDisposal = new List<object>();
                        var disposal = new ConcurrentStack<object>();
                        if (Disposed_1_2)
                        {
                            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $$"""[DIE] This scope "global::DeepL.DI.Container" is already disposed, so it can't create a "global::DeepL.Utilities.Registry.IRegistryKeyInfo" instance anymore.""");
                        }
                        try
                        {
                            global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                            // Arguments go in the order subkey, then space, which is the reverse
                            // of the delegate's parameter order; keep that order when editing.
                            global::DeepL.Utilities.Registry.IRegistryKeyInfo localRegistryKeyInfoWrapper_316_24 = CreateIRegistryKeyInfo_371_4(registrySubKey_316_1, registrySpace_316_0, disposal, exceptionalDisposal);
                            if (Disposed_1_2)
                            {
                                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $$"""[DIE] This scope "global::DeepL.DI.Container" is already disposed, so it can't create a "global::DeepL.Utilities.Registry.IRegistryKeyInfo" instance anymore.""");
                            }
                            // As with the key factory, each created info object's stack joins
                            // _disposal_1_5 individually.
                            _disposal_1_5.Push(disposal);
                            transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                transientScopeDisposal_1_23.AddRange(exceptionalDisposal);
                            }
                            finally
                            {
                                transientScopeDisposalLock_1_24.Release();
                            }
                            return localRegistryKeyInfoWrapper_316_24;
                        }
                        catch (global::System.Exception e)
                        {
                            throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, disposal, exceptionalDisposal);
                        }
                        finally
                        {
                            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                            DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    };
                    // The manager receives the key factory first and the key-info factory second,
                    // matching its constructor's parameter order.
                    var registryManager208_28 = new global::DeepL.Utilities.Registry.RegistryManager(local_315_25_5_37, local_316_29_6_41);
                    // The manager itself goes on this method's disposal stack, so it is disposed
                    // together with the container or handed to the exception handler if a later
                    // step fails.
                    disposal.Push(registryManager208_28);
                    // If disposal began during construction, this throw routes the already-pushed
                    // manager to the exception handler.
                    if (Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $$"""[DIE] This scope "global::DeepL.DI.Container" is already disposed, so it can't create a "global::DeepL.Utilities.Registry.RegistryManager" instance anymore.""");
                    }
                    _disposal_1_5.Push(disposal);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(exceptionalDisposal);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    // Stored only after its stack has joined _disposal_1_5, so every cached
                    // manager is already tracked for disposal.
                    this._containerInstanceFieldRegistryManager_1_242 = registryManager208_28;
                }
                catch (global::System.Exception e)
                {
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, disposal, exceptionalDisposal);
                }
                finally
                {
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_243?.Release();
            }
            #pragma warning restore
            this._containerInstanceLock_1_243 = null;
            return _containerInstanceFieldRegistryManager_1_242;
        }

        /// <summary>
        /// Returns the single BlockUsageWindowViewModel, building a new content view model from
        /// seven shared services and placing it in the window model together with the close prompt,
        /// block-state toggler and theming view model.
        /// </summary>
        private global::DeepL.ViewModels.B2B.BlockUsage.BlockUsageWindowViewModel GetContainerInstanceBlockUsageWindowViewModel_210_0()
        {
            var exceptionalDisposal = new List<object>();
            var disposal = new ConcurrentStack<object>();
            if (this._containerInstanceFieldBlockUsageWindowViewModel_1_244 is {} val)
            {
                return val;
            }
            var containerInstanceLock_1_245 = this._containerInstanceLock_1_245;
            containerInstanceLock_1_245?.Wait();
            #pragma warning disable
            try
            {
                if (this._containerInstanceFieldBlockUsageWindowViewModel_1_244 is {} existingVal) return existingVal;
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $$"""[DIE] This scope "global::DeepL.DI.Container" is already disposed, so it can't create a "global::DeepL.ViewModels.B2B.BlockUsage.BlockUsageWindowViewModel" instance anymore.""");
                }
                try
                {
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    // Several dependencies are cast to the interface the consuming constructor
                    // expects; the concrete instances still come from their own cached getters.
                    var displayClosePrompt210_576 = (global::DeepL.ViewModels.B2B.BlockUsage.IDisplayClosePrompt)GetContainerInstanceDisplayClosePrompt_317_0();
                    var mainWindowBlockStateToggler210_538 = (global::DeepL.ViewModels.MainWindow.Display.IMainWindowBlockStateToggler)GetContainerInstanceMainWindowBlockStateToggler_54_0();
                    var displayOidcLogin210_501 = GetContainerInstanceDisplayOidcLogin_77_0();
                    var blockAccountViewModelFactory210_463 = GetContainerInstanceBlockAccountViewModelFactory_372_0();
                    var iCurrentTextsViewModel210_439 = (global::MrMeeseeks.ResXToViewModelGenerator.ICurrentTextsViewModel)GetContainerInstanceCurrentTextsViewModel_40_0();
                    // The main scheduler is supplied by the dispatcher scheduler owner, cast to
                    // IHaveMainScheduler.
                    var iHaveMainScheduler210_424 = (global::DeepL.Utilities.Scheduling.IHaveMainScheduler)GetContainerInstanceDispatcherSchedulerOwner_49_0();
                    var eventAggregator210_409 = GetContainerInstanceEventAggregator_61_0();
                    var b2BFreeUsageAllowedSpecification210_397 = (global::DeepL.ViewModels.B2B.BlockUsage.IB2BAppUsageSpecification)GetContainerInstanceB2BFreeUsageAllowedSpecification_53_0();
                    var currentUser210_385 = GetContainerInstanceCurrentUser_44_0();
                    // The content view model is created fresh here rather than resolved from a
                    // cached getter, so only this window model holds it.
                    var blockUsageContentViewModel210_354 = (global::DeepL.ViewModels.B2B.BlockUsage.IBlockUsageContentViewModel)new BlockUsageContentViewModel(displayOidcLogin210_501, blockAccountViewModelFactory210_463, iCurrentTextsViewModel210_439, iHaveMainScheduler210_424, eventAggregator210_409, b2BFreeUsageAllowedSpecification210_397, currentUser210_385);
                    // Pushed before the window model, so the window model sits above its content
                    // model in the LIFO stack.
                    disposal.Push(blockUsageContentViewModel210_354);
                    // The theming view model is resolved after the content model; by this point
                    // the content model is already on the stack if this call throws.
                    var uiThemingViewModel210_320 = (global::DeepL.ViewModels.Theming.IUiThemingViewModel)GetContainerInstanceUiThemingViewModel_139_0();
                    // The window receives the content view model as its third constructor
                    // argument, after the close prompt and block-state toggler.
                    var blockUsageWindowViewModel210_30 = new global::DeepL.ViewModels.B2B.BlockUsage.BlockUsageWindowViewModel(displayClosePrompt210_576, mainWindowBlockStateToggler210_538, blockUsageContentViewModel210_354, uiThemingViewModel210_320);
                    // Both the window and its content are on the stack, so a failure after this
                    // point gives both to the exception handler.
                    disposal.Push(blockUsageWindowViewModel210_30);
                    if (Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $$"""[DIE] This scope "global::DeepL.DI.Container" is already disposed, so it can't create a "global::DeepL.ViewModels.B2B.BlockUsage.BlockUsageWindowViewModel" instance anymore.""");
                    }
                    _disposal_1_5.Push(disposal);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(exceptionalDisposal);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    // Cached only after both view models are registered for disposal through
                    // _disposal_1_5.
                    this._containerInstanceFieldBlockUsageWindowViewModel_1_244 = blockUsageWindowViewModel210_30;
                }
                catch (global::System.Exception e)
                {
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, disposal, exceptionalDisposal);
                }
                finally
                {
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_245?.Release();
            }
            #pragma warning restore
            this._containerInstanceLock_1_245 = null;
            return _containerInstanceFieldBlockUsageWindowViewModel_1_244;
        }

        /// <summary>
        /// Returns the single MainWindowTabSelector, built from the shared current-user-features
        /// object and cached after the same locking and disposal checks as the other getters.
        /// </summary>
        private global::DeepL.ViewModels.MainWindow.MainWindowTabSelector GetContainerInstanceMainWindowTabSelector_211_0()
        {
            var exceptionalDisposal = new List<object>();
            var disposal = new ConcurrentStack<object>();
            if (this._containerInstanceFieldMainWindowTabSelector_1_246 is {} val)
            {
                return val;
            }
            var containerInstanceLock_1_247 = this._containerInstanceLock_1_247;
            containerInstanceLock_1_247?.Wait();
            #pragma warning disable
            try
            {
                if (this._containerInstanceFieldMainWindowTabSelector_1_246 is {} existingVal) return existingVal;
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $$"""[DIE] This scope "global::DeepL.DI.Container" is already disposed, so it can't create a "global::DeepL.ViewModels.MainWindow.MainWindowTabSelector" instance anymore.""");
                }
                try
                {
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    // The features object comes from its own cached getter, so the tab selector
                    // reads the same instance as other consumers in this container.
                    var currentUserFeatures211_36 = GetContainerInstanceCurrentUserFeatures_64_0();
                    // Nothing here is pushed onto the disposal stack; the stack handed to
                    // _disposal_1_5 below holds no objects from this method.
                    var mainWindowTabSelector211_32 = new global::DeepL.ViewModels.MainWindow.MainWindowTabSelector(currentUserFeatures211_36);
                    if (Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $$"""[DIE] This scope "global::DeepL.DI.Container" is already disposed, so it can't create a "global::DeepL.ViewModels.MainWindow.MainWindowTabSelector" instance anymore.""");
                    }
                    _disposal_1_5.Push(disposal);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(exceptionalDisposal);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    // Stored after bookkeeping; if anything before this throws, the field stays
                    // null and the lock remains for the next attempt.
                    this._containerInstanceFieldMainWindowTabSelector_1_246 = mainWindowTabSelector211_32;
                }
                catch (global::System.Exception e)
                {
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, disposal, exceptionalDisposal);
                }
                finally
                {
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_247?.Release();
            }
            #pragma warning restore
            // Cleared so later calls skip the lock entirely once the selector exists.
            this._containerInstanceLock_1_247 = null;
            return _containerInstanceFieldMainWindowTabSelector_1_246;
        }
    }
}
