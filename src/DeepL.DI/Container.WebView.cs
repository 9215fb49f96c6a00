/*
 * Lazily builds five container-wide single instances (three web views, a voice installation
 * handler and a shrink mode view model) and caches each in its own field, so later calls return
 * the same object. Every getter follows the same path: an unlocked check of the cached field, then
 * a per-instance lock, a second check, a disposal check, building of the dependencies through
 * other getters, and finally registration for disposal and caching. All of them share the
 * container's disposed flag, the in-flight resolution counter, the disposal stack and the
 * lock-guarded transient disposal list. The three web views also receive a factory delegate that
 * creates a fresh logout banner on each call, with its own disposal tracking.
 */
using System;

#nullable enable
namespace DeepL.DI
{
    sealed partial class Container : global::MrMeeseeks.DIE.IDisposableRange_0_9, Container.ITransientScope_1_27
    {
        /// <summary>
        /// Returns the one shared WebView, creating it on first use. The lock field is nullable:
        /// once creation succeeds it is set to null, so later calls go no further than the fast
        /// path. If creation throws, the field stays null and the next call tries again under the
        /// lock.
        /// </summary>
        private global::DeepL.Views.Translator.WebView GetContainerInstanceWebView_393_0()
        {
            // These lists collect what this resolution creates. Both are handed to the exception
            // helper and to the disposal registrations, so whatever is tracked here is owned by
            // the container.
            var createdContainerInstances = new global::System.Collections.Generic.List<object>();
            var createdInstances = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            // This fast path reads the cached field without locking. It is taken on every call
            // after the first successful creation.
            if (this._containerInstanceFieldWebView_1_376 is not null)
            {
                return this._containerInstanceFieldWebView_1_376;
            }
        
            // The lock is copied into a local so that Wait and Release act on the same object,
            // even if another thread nulls the field in between. When the local is null, the
            // instance was already created and no locking is needed.
            var containerInstanceLock_1_377 = this._containerInstanceLock_1_377;
            containerInstanceLock_1_377?.Wait();
            try
            {
                // This second check handles two threads that both missed the fast path. The one
                // that waited returns the instance the other built, instead of building a second
                // one. Returning here still runs the finally that releases the lock.
                if (this._containerInstanceFieldWebView_1_376 is not null)
                {
                    return this._containerInstanceFieldWebView_1_376;
                }
                // The check comes before any dependency is resolved, so a disposed container does
                // no construction work at all.
                if (this.Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Translator.WebView\" instance anymore.");
                }
                try
                {
                    // The counter records resolutions that are still running. It is decremented in
                    // the finally below on success and on failure alike, and it is then passed
                    // with the disposed flag to ReleaseDisposeAsync_0_21.
                    global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
                    var @__currentTextsViewModel_388 = this.GetContainerInstanceCurrentTextsViewModel_40_0();
                    var @__textTranslatorViewModel_392 = this.GetContainerInstanceTextTranslatorViewModel_60_0();
                    var @__textTranslatorPromotionBannerViewModel_387 = this.GetContainerInstanceTextTranslatorPromotionBannerViewModel_539_0();
                    // The translator context is built directly from three shared view models. The
                    // write and document views instead get their context from a container getter.
                    var @__webViewContext_380 = new DeepL.Views.Translator.WebViewContext((global::MrMeeseeks.ResXToViewModelGenerator.ICurrentTextsViewModel)@__currentTextsViewModel_388, (global::DeepL.ViewModels.Translator.Bridge.ITextTranslatorViewModel)@__textTranslatorViewModel_392, (global::DeepL.ViewModels.Translator.Browser.ITextTranslatorPromotionBannerViewModel)@__textTranslatorPromotionBannerViewModel_387);
                    var @__mainSchedulerProvider_375 = this.GetContainerInstanceDispatcherSchedulerOwner_49_0();
                    var @__cefWrapper_381 = this.GetContainerInstanceCefWrapper_251_0();
                    var @__textTranslatorDeepLBrowser_393 = this.GetContainerInstanceTextTranslatorDeepLBrowser_487_0();
                    // This is a factory rather than an instance: every call builds a new banner.
                    // Because it captures this container, its disposed checks run when it is
                    // called, not when the WebView is created. Calling it after disposal therefore
                    // throws ObjectDisposedException.
                    Func<global::DeepL.Views.Oidc.InvoluntarilyLogoutBanner> @__involuntarilyLogoutBanner_383 = () =>
                    {
                        var createdContainerInstances = new global::System.Collections.Generic.List<object>();
                        var createdInstances = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                        // Each factory call has its own tracking lists, so every banner's
                        // instances are registered and cleaned up separately from the WebView's.
                        if (this.Disposed_1_2)
                        {
                            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Oidc.InvoluntarilyLogoutBanner\" instance anymore.");
                        }
                        try
                        {
                            global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
                            // The banner's builder receives both tracking lists, so anything it
                            // creates lands in this call's stack and list.
                            var @__instance_854 = this.CreateInvoluntarilyLogoutBanner_501_2(createdInstances, createdContainerInstances);
                            // This check runs again after construction, because disposal may have
                            // started while the banner was being built. Throwing here sends the
                            // new instances through the catch, instead of registering them with a
                            // container that is already shutting down.
                            if (this.Disposed_1_2)
                            {
                                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Oidc.InvoluntarilyLogoutBanner\" instance anymore.");
                            }
                            // The whole stack from this call is pushed as one entry, which keeps
                            // the instances from one resolution grouped on the disposal stack.
                            this._disposal_1_5.Push(createdInstances);
                            // The transient disposal collection is shared by every resolution.
                            // AddRange runs under this lock, and the lock is released in a
                            // finally, so an exception cannot leave it held.
                            this.transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                this.transientScopeDisposal_1_23.AddRange(createdContainerInstances);
                            }
                            finally
                            {
                                this.transientScopeDisposalLock_1_24.Release();
                            }
                            return @__instance_854;
                        }
                        catch (global::System.Exception e)
                        {
                            // The exception returned by DisposeExceptionHandlingSyncOnly_0_19 is
                            // thrown after the helper has received both tracking lists from this
                            // failed call.
                            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, createdInstances, createdContainerInstances);
                        }
                        finally
                        {
                            // The decrement comes before ReleaseDisposeAsync_0_21, so that call
                            // sees the counter without this finished resolution.
                            global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_1_21);
                            global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
                        }
                    };
                    var @__app_377 = this.GetContainerInstanceApp_26_0();
                    // A new resources provider is made on each creation and linked to the shared
                    // App instance, cast to IAppResourcesProvider.
                    var @__webViewAppSpecificResourcesProvider_394 = new global::DeepL.Views.Ui.Themes.AppSpecificResourcesProvider
                    {
                        AppResourcesProvider = (global::DeepL.Views.Ui.Themes.IAppResourcesProvider)@__app_377,
                    };
                    // The casts pick the interface types the WebView constructor takes. The banner
                    // factory is passed uncalled, so no banner exists yet.
                    var @__instance_829 = new DeepL.Views.Translator.WebView((global::DeepL.Views.Translator.IWebViewContext)@__webViewContext_380, (global::DeepL.Utilities.Scheduling.IHaveMainScheduler)@__mainSchedulerProvider_375, (global::DeepL.Views.Browser.Initialization.ICefWrapper)@__cefWrapper_381, @__textTranslatorDeepLBrowser_393, @__involuntarilyLogoutBanner_383, (global::DeepL.Views.Ui.Themes.IAppSpecificResourcesProvider)@__webViewAppSpecificResourcesProvider_394);
                    // Disposal may have begun while the dependencies were being built. Throwing at
                    // this point keeps the new WebView out of the cache field.
                    if (this.Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Translator.WebView\" instance anymore.");
                    }
                    // In this getter nothing is pushed onto createdInstances, so the registered
                    // stack stays empty. The dependencies come from other getters or are
                    // constructed directly.
                    this._disposal_1_5.Push(createdInstances);
                    this.transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        this.transientScopeDisposal_1_23.AddRange(createdContainerInstances);
                    }
                    finally
                    {
                        this.transientScopeDisposalLock_1_24.Release();
                    }
                    // The field is written only after every registration has succeeded. On any
                    // earlier throw it stays null, and the next caller retries.
                    this._containerInstanceFieldWebView_1_376 = @__instance_829;
                }
                catch (global::System.Exception e)
                {
                    // The catch covers dependency creation, construction and registration. Any
                    // failure in them goes through the same helper with this call's tracking
                    // lists.
                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, createdInstances, createdContainerInstances);
                }
                finally
                {
                    // This finally runs on every exit from the inner try, including the disposed
                    // throws, so the counter is always balanced.
                    global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_1_21);
                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                // The local copy is released, not the field, because the field may have been
                // nulled by the time this runs. When the local is null, no Wait happened and there
                // is nothing to release.
                containerInstanceLock_1_377?.Release();
            }
        
            // Dropping the lock after a successful creation makes every later call use the fast
            // path only. A thread still holding the old reference can release it without harm.
            // This line is not reached when creation throws or when the early return inside the
            // lock was taken.
            this._containerInstanceLock_1_377 = null;
            
            // The field is read again here rather than using the local instance. This path runs
            // only after the field was set in this call.
            return this._containerInstanceFieldWebView_1_376;
        }
        
        /// <summary>
        /// The same lazy, locked creation as the WebView getter, for the write view. It uses its
        /// own cache field and its own lock, so it never blocks the other getters.
        /// </summary>
        private global::DeepL.Views.Write.WriteWebView GetContainerInstanceWriteWebView_394_0()
        {
            var createdContainerInstances = new global::System.Collections.Generic.List<object>();
            var createdInstances = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            if (this._containerInstanceFieldWriteWebView_1_378 is not null)
            {
                return this._containerInstanceFieldWriteWebView_1_378;
            }
        
            var containerInstanceLock_1_379 = this._containerInstanceLock_1_379;
            containerInstanceLock_1_379?.Wait();
            try
            {
                if (this._containerInstanceFieldWriteWebView_1_378 is not null)
                {
                    return this._containerInstanceFieldWriteWebView_1_378;
                }
                if (this.Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Write.WriteWebView\" instance anymore.");
                }
                try
                {
                    global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
                    // The browser and the context are fetched before the scheduler and the
                    // wrapper. Each comes from its own cached getter, so repeated resolutions
                    // share them.
                    var @__writeDeepLBrowser_381 = this.GetContainerInstanceWriteDeepLBrowser_489_0();
                    var @__writeWebViewContext_383 = this.GetContainerInstanceWriteWebViewContext_490_0();
                    var @__mainSchedulerProvider_378 = this.GetContainerInstanceDispatcherSchedulerOwner_49_0();
                    var @__cefWrapper_376 = this.GetContainerInstanceCefWrapper_251_0();
                    // This factory is identical to the WebView one: each call creates and
                    // registers a new banner and refuses to run once the container is disposed.
                    Func<global::DeepL.Views.Oidc.InvoluntarilyLogoutBanner> @__involuntarilyLogoutBanner_382 = () =>
                    {
                        var createdContainerInstances = new global::System.Collections.Generic.List<object>();
                        var createdInstances = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                        if (this.Disposed_1_2)
                        {
                            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Oidc.InvoluntarilyLogoutBanner\" instance anymore.");
                        }
                        try
                        {
                            global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
                            var @__instance_854 = this.CreateInvoluntarilyLogoutBanner_501_2(createdInstances, createdContainerInstances);
                            if (this.Disposed_1_2)
                            {
                                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Oidc.InvoluntarilyLogoutBanner\" instance anymore.");
                            }
                            this._disposal_1_5.Push(createdInstances);
                            this.transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                this.transientScopeDisposal_1_23.AddRange(createdContainerInstances);
                            }
                            finally
                            {
                                this.transientScopeDisposalLock_1_24.Release();
                            }
                            return @__instance_854;
                        }
                        catch (global::System.Exception e)
                        {
                            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, createdInstances, createdContainerInstances);
                        }
                        finally
                        {
                            global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_1_21);
                            global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
                        }
                    };
                    var @__app_385 = this.GetContainerInstanceApp_26_0();
                    var @__writeWebViewAppSpecificResourcesProvider_384 = new global::DeepL.Views.Ui.Themes.AppSpecificResourcesProvider
                    {
                        AppResourcesProvider = (global::DeepL.Views.Ui.Themes.IAppResourcesProvider)@__app_385,
                    };
                    // Note the argument order: the browser comes first here, while the WebView
                    // constructor takes the context first. The casts must match each constructor's
                    // parameter types.
                    var @__instance_830 = new DeepL.Views.Write.WriteWebView(@__writeDeepLBrowser_381, (global::DeepL.Views.Write.IWriteWebViewContext)@__writeWebViewContext_383, (global::DeepL.Utilities.Scheduling.IHaveMainScheduler)@__mainSchedulerProvider_378, (global::DeepL.Views.Browser.Initialization.ICefWrapper)@__cefWrapper_376, @__involuntarilyLogoutBanner_382, (global::DeepL.Views.Ui.Themes.IAppSpecificResourcesProvider)@__writeWebViewAppSpecificResourcesProvider_384);
                    if (this.Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Write.WriteWebView\" instance anymore.");
                    }
                    this._disposal_1_5.Push(createdInstances);
                    this.transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        this.transientScopeDisposal_1_23.AddRange(createdContainerInstances);
                    }
                    finally
                    {
                        this.transientScopeDisposalLock_1_24.Release();
                    }
                    // The write view is cached only after the disposed check and the disposal
                    // registration have both passed.
                    this._containerInstanceFieldWriteWebView_1_378 = @__instance_830;
                }
                catch (global::System.Exception e)
                {
                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, createdInstances, createdContainerInstances);
                }
                finally
                {
                    global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_1_21);
                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_379?.Release();
            }
        
            // Nulling this lock after success sends every later call straight to the fast path at
            // the top of the getter.
            this._containerInstanceLock_1_379 = null;
            
            return this._containerInstanceFieldWriteWebView_1_378;
        }
        
        /// <summary>
        /// The document translation view is created lazily under its own lock. The steps and their
        /// order are those of the write view: browser, context, scheduler, wrapper, banner factory,
        /// resources provider.
        /// </summary>
        private global::DeepL.Views.DocTrans.DocTransWebView GetContainerInstanceDocTransWebView_395_0()
        {
            var createdContainerInstances = new global::System.Collections.Generic.List<object>();
            var createdInstances = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            if (this._containerInstanceFieldDocTransWebView_1_380 is not null)
            {
                return this._containerInstanceFieldDocTransWebView_1_380;
            }
        
            var containerInstanceLock_1_381 = this._containerInstanceLock_1_381;
            containerInstanceLock_1_381?.Wait();
            try
            {
                if (this._containerInstanceFieldDocTransWebView_1_380 is not null)
                {
                    return this._containerInstanceFieldDocTransWebView_1_380;
                }
                if (this.Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.DocTrans.DocTransWebView\" instance anymore.");
                }
                try
                {
                    global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
                    // Like the write view, this view takes its context from a shared getter. Only
                    // the translator view builds its context inline.
                    var @__docTransDeepLBrowser_398 = this.GetContainerInstanceDocTransDeepLBrowser_492_0();
                    var @__docTransWebViewContext_400 = this.GetContainerInstanceDocTransWebViewContext_493_0();
                    var @__mainSchedulerProvider_395 = this.GetContainerInstanceDispatcherSchedulerOwner_49_0();
                    var @__cefWrapper_396 = this.GetContainerInstanceCefWrapper_251_0();
                    Func<global::DeepL.Views.Oidc.InvoluntarilyLogoutBanner> @__involuntarilyLogoutBanner_399 = () =>
                    {
                        var createdContainerInstances = new global::System.Collections.Generic.List<object>();
                        var createdInstances = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                        if (this.Disposed_1_2)
                        {
                            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Oidc.InvoluntarilyLogoutBanner\" instance anymore.");
                        }
                        try
                        {
                            global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
                            var @__instance_854 = this.CreateInvoluntarilyLogoutBanner_501_2(createdInstances, createdContainerInstances);
                            if (this.Disposed_1_2)
                            {
                                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Oidc.InvoluntarilyLogoutBanner\" instance anymore.");
                            }
                            this._disposal_1_5.Push(createdInstances);
                            this.transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                this.transientScopeDisposal_1_23.AddRange(createdContainerInstances);
                            }
                            finally
                            {
                                this.transientScopeDisposalLock_1_24.Release();
                            }
                            return @__instance_854;
                        }
                        catch (global::System.Exception e)
                        {
                            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, createdInstances, createdContainerInstances);
                        }
                        finally
                        {
                            global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_1_21);
                            global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
                        }
                    };
                    var @__app_397 = this.GetContainerInstanceApp_26_0();
                    var @__docTransWebViewAppSpecificResourcesProvider_401 = new global::DeepL.Views.Ui.Themes.AppSpecificResourcesProvider
                    {
                        AppResourcesProvider = (global::DeepL.Views.Ui.Themes.IAppResourcesProvider)@__app_397,
                    };
                    // The constructor receives the banner factory rather than a banner, so each
                    // banner is created only when the view calls the delegate.
                    var @__instance_831 = new DeepL.Views.DocTrans.DocTransWebView(@__docTransDeepLBrowser_398, (global::DeepL.Views.DocTrans.IDocTransWebViewContext)@__docTransWebViewContext_400, (global::DeepL.Utilities.Scheduling.IHaveMainScheduler)@__mainSchedulerProvider_395, (global::DeepL.Views.Browser.Initialization.ICefWrapper)@__cefWrapper_396, @__involuntarilyLogoutBanner_399, (global::DeepL.Views.Ui.Themes.IAppSpecificResourcesProvider)@__docTransWebViewAppSpecificResourcesProvider_401);
                    if (this.Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.DocTrans.DocTransWebView\" instance anymore.");
                    }
                    this._disposal_1_5.Push(createdInstances);
                    this.transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        this.transientScopeDisposal_1_23.AddRange(createdContainerInstances);
                    }
                    finally
                    {
                        this.transientScopeDisposalLock_1_24.Release();
                    }
                    this._containerInstanceFieldDocTransWebView_1_380 = @__instance_831;
                }
                catch (global::System.Exception e)
                {
                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, createdInstances, createdContainerInstances);
                }
                finally
                {
                    global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_1_21);
                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_381?.Release();
            }
        
            this._containerInstanceLock_1_381 = null;
            
            return this._containerInstanceFieldDocTransWebView_1_380;
        }
        
        /// <summary>
        /// Lazily creates the voice installation handler. Its only dependency is the shared options
        /// repository, and it follows the same double-checked locking and disposal registration as
        /// the views.
        /// </summary>
        private global::DeepL.Persistence.Option.Handling.VoiceInstallationHandling GetContainerInstanceVoiceInstallationHandling_397_0()
        {
            var createdContainerInstances = new global::System.Collections.Generic.List<object>();
            var createdInstances = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            if (this._containerInstanceFieldVoiceInstallationHandling_1_382 is not null)
            {
                return this._containerInstanceFieldVoiceInstallationHandling_1_382;
            }
        
            var containerInstanceLock_1_383 = this._containerInstanceLock_1_383;
            containerInstanceLock_1_383?.Wait();
            try
            {
                if (this._containerInstanceFieldVoiceInstallationHandling_1_382 is not null)
                {
                    return this._containerInstanceFieldVoiceInstallationHandling_1_382;
                }
                if (this.Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Persistence.Option.Handling.VoiceInstallationHandling\" instance anymore.");
                }
                try
                {
                    global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
                    var @__optionsRepository_402 = this.GetContainerInstanceOptionsRepository_107_0();
                    // The repository is cast to IRepository<Options>, the type the constructor
                    // takes, and no other dependency is resolved.
                    var @__instance_855 = new DeepL.Persistence.Option.Handling.VoiceInstallationHandling((global::DeepL.Persistence.IRepository<global::DeepL.Persistence.Option.Entities.Options>)@__optionsRepository_402);
                    if (this.Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Persistence.Option.Handling.VoiceInstallationHandling\" instance anymore.");
                    }
                    this._disposal_1_5.Push(createdInstances);
                    this.transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        this.transientScopeDisposal_1_23.AddRange(createdContainerInstances);
                    }
                    finally
                    {
                        this.transientScopeDisposalLock_1_24.Release();
                    }
                    // The handler is cached only after the disposed check and the registration
                    // have succeeded. A failed attempt leaves the field null, so the next call
                    // retries.
                    this._containerInstanceFieldVoiceInstallationHandling_1_382 = @__instance_855;
                }
                catch (global::System.Exception e)
                {
                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, createdInstances, createdContainerInstances);
                }
                finally
                {
                    global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_1_21);
                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_383?.Release();
            }
        
            // After the first success, the lock is no longer used for this handler, and later
            // callers never wait.
            this._containerInstanceLock_1_383 = null;
            
            return this._containerInstanceFieldVoiceInstallationHandling_1_382;
        }
        
        /// <summary>
        /// Lazily creates the shrink mode view model from the scheduler, the window state view
        /// model and the text view model. Unlike the other getters in this group, it pushes its own
        /// new instance onto createdInstances, so the view model is covered by the container's
        /// disposal.
        /// </summary>
        private global::DeepL.ViewModels.MainWindow.ShrinkModeViewModel GetContainerInstanceShrinkModeViewModel_398_0()
        {
            var createdContainerInstances = new global::System.Collections.Generic.List<object>();
            var createdInstances = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            if (this._containerInstanceFieldShrinkModeViewModel_1_384 is not null)
            {
                return this._containerInstanceFieldShrinkModeViewModel_1_384;
            }
        
            var containerInstanceLock_1_385 = this._containerInstanceLock_1_385;
            containerInstanceLock_1_385?.Wait();
            try
            {
                if (this._containerInstanceFieldShrinkModeViewModel_1_384 is not null)
                {
                    return this._containerInstanceFieldShrinkModeViewModel_1_384;
                }
                if (this.Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MainWindow.ShrinkModeViewModel\" instance anymore.");
                }
                try
                {
                    global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
                    // All three dependencies are shared container instances. Resolving them here
                    // creates them on first use, each under its own lock.
                    var @__mainSchedulerProvider_384 = this.GetContainerInstanceDispatcherSchedulerOwner_49_0();
                    var @__mainWindowStateViewModel_385 = this.GetContainerInstanceMainWindowStateViewModel_124_0();
                    var @__currentTextsViewModel_386 = this.GetContainerInstanceCurrentTextsViewModel_40_0();
                    var @__instance_868 = new DeepL.ViewModels.MainWindow.ShrinkModeViewModel((global::DeepL.Utilities.Scheduling.IHaveMainScheduler)@__mainSchedulerProvider_384, (global::DeepL.ViewModels.MainWindow.IMainWindowStateViewModel)@__mainWindowStateViewModel_385, (global::MrMeeseeks.ResXToViewModelGenerator.ICurrentTextsViewModel)@__currentTextsViewModel_386);
                    // The push comes before the disposed check. If disposal started during
                    // construction, the catch's helper receives a stack that already contains the
                    // new view model.
                    createdInstances.Push(@__instance_868);
                    if (this.Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MainWindow.ShrinkModeViewModel\" instance anymore.");
                    }
                    this._disposal_1_5.Push(createdInstances);
                    this.transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        this.transientScopeDisposal_1_23.AddRange(createdContainerInstances);
                    }
                    finally
                    {
                        this.transientScopeDisposalLock_1_24.Release();
                    }
                    // From here on every caller gets this same view model. Its tracking stack is
                    // already on the disposal stack from the earlier push.
                    this._containerInstanceFieldShrinkModeViewModel_1_384 = @__instance_868;
                }
                catch (global::System.Exception e)
                {
                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, createdInstances, createdContainerInstances);
                }
                finally
                {
                    global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_1_21);
                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_385?.Release();
            }
        
            // The lock is dropped only on this success path. The early return inside the lock and
            // any exception both leave it in place.
            this._containerInstanceLock_1_385 = null;
            
            return this._containerInstanceFieldShrinkModeViewModel_1_384;
        }
    }
}
