/*
 * Lazily builds and caches four container-wide objects: a write web view context, a
 * document-translation browser, a document-translation web view context and a user badge menu
 * context. Each getter follows the same path. It checks its field without locking, waits on its
 * own lock object and checks again, refuses to build on a disposed container, then resolves
 * dependencies through other cached getters or direct construction. Objects created during a build
 * go to the container's disposal collection and the shared transient-scope list before the result
 * is stored; any exception hands them to the dispose utility instead. A shared resolution counter
 * is raised and lowered around each build, and the browser getter also hands out two factories
 * that follow the same bookkeeping.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;

namespace DeepL.DI
{
    internal sealed partial class Container
    {
        /// <summary>
        /// Returns the single WriteWebViewContext for this container, creating it on the first call
        /// from the shared texts, write and write-promotion-banner view models; once the field is
        /// set, calls return it without locking.
        /// </summary>
        private DeepL.Views.Write.WriteWebViewContext GetContainerInstanceWriteWebViewContext_490_0()
        {
            // Per-call record of instances built during this resolution: resultInstances is pushed
            // to the container's disposal collection on success, and both collections go to the
            // dispose utility if the build throws. They are allocated before the fast-path check,
            // so they exist even when the cached instance is returned.
            List<object> createdSiblingInstances = [];
            ConcurrentStack<object> resultInstances = [];
            // Fast path: once the field is set, no lock is taken.
            if (_containerInstanceFieldWriteWebViewContext_1_468 is not null)
                return _containerInstanceFieldWriteWebViewContext_1_468;
            // Copied to a local so the finally releases the same object that was waited on, even
            // if another thread sets the field to null in the meantime.
            var containerInstanceLock_1_469 = _containerInstanceLock_1_469;
            // The lock may already be null: if another thread finished the build and cleared the
            // lock after this thread's first check, Wait is skipped and the second check returns
            // the stored instance.
            containerInstanceLock_1_469?.Wait();
            try
            {
                // Second check under the lock: a thread that waited while another built the
                // instance returns that instance instead of building a second one.
                if (_containerInstanceFieldWriteWebViewContext_1_468 is not null)
                    return _containerInstanceFieldWriteWebViewContext_1_468;
                // Refuses to start a build on a disposed container, before any dependency is
                // resolved or the counter is raised.
                if (Disposed_1_2)
                    throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Write.WriteWebViewContext\" instance anymore.");
                try
                {
                    // Marks a resolution in progress; the finally below lowers it on every exit,
                    // success or exception, so increments and decrements stay paired.
                    _ = Interlocked.Increment(ref resolutionCounter_1_21);
                    // Dependencies come from their own cached getters, so this context shares the
                    // same view model objects with other consumers of those getters, such as the
                    // document-translation context below.
                    MrMeeseeks.ResXToViewModelGenerator.CurrentTextsViewModel currentTextsViewModel = GetContainerInstanceCurrentTextsViewModel_40_0();
                    DeepL.ViewModels.Write.WriteViewModel writeViewModel = GetContainerInstanceWriteViewModel_70_0();
                    DeepL.ViewModels.Write.WritePromotionBannerViewModel writePromotionBannerViewModel = GetContainerInstanceWritePromotionBannerViewModel_572_0();
                    DeepL.Views.Write.WriteWebViewContext writeWebViewContext = new DeepL.Views.Write.WriteWebViewContext(currentTextsViewModel, writeViewModel, writePromotionBannerViewModel);
                    // Checked again after construction: if disposal began while dependencies were
                    // being built, the throw routes the new objects through the catch to the
                    // dispose utility instead of caching them.
                    if (Disposed_1_2)
                        throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Write.WriteWebViewContext\" instance anymore.");
                    // Registers this resolution's instance stack with the container's disposal
                    // collection so whatever it holds is tracked by the container.
                    _disposal_1_5.Push(resultInstances);
                    // The transient-scope list is shared by all resolutions, so additions go
                    // through its own lock, released in finally so a throwing AddRange cannot
                    // leave it held.
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(createdSiblingInstances);
                    }
                    finally
                    {
                        _ = transientScopeDisposalLock_1_24.Release();
                    }
                    // The field is set only as the last step of a successful build, after disposal
                    // registration, so a non-null field means both the build and its registration
                    // completed.
                    _containerInstanceFieldWriteWebViewContext_1_468 = writeWebViewContext;
                }
                catch (Exception exception)
                {
                    // Passes the exception together with both instance collections to the dispose
                    // utility and throws whatever it returns; the field stays null, so a later
                    // call retries the build.
                    throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, resultInstances, createdSiblingInstances);
                }
                finally
                {
                    _ = Interlocked.Decrement(ref resolutionCounter_1_21);
                    // Runs after the decrement, so the counter handed to the release helper no
                    // longer includes this resolution; the helper also gets the disposed flag by
                    // reference and the stored release field.
                    MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                // Releases the lock on every path, including the early return from the second
                // check.
                containerInstanceLock_1_469?.Release();
            }
            // Reached only after a successful build; the lock is dropped because the fast path
            // returns the field from now on. After an exception this line is skipped, so the lock
            // stays in place for the retry.
            _containerInstanceLock_1_469 = null;
            return _containerInstanceFieldWriteWebViewContext_1_468;
        }

        /// <summary>
        /// Returns the single DocTransDeepLBrowser for this container. The first call builds its
        /// request, dialog, download and resources-provider collaborators plus the keyboard and
        /// focus handler factories, then caches the browser with the same double-checked locking as
        /// the getter above.
        /// </summary>
        private DeepL.Views.DocTrans.Browser.DocTransDeepLBrowser GetContainerInstanceDocTransDeepLBrowser_492_0()
        {
            List<object> createdSiblingInstances = [];
            ConcurrentStack<object> resultInstances = [];
            if (_containerInstanceFieldDocTransDeepLBrowser_1_470 is not null)
                return _containerInstanceFieldDocTransDeepLBrowser_1_470;
            var containerInstanceLock_1_471 = _containerInstanceLock_1_471;
            containerInstanceLock_1_471?.Wait();
            try
            {
                if (_containerInstanceFieldDocTransDeepLBrowser_1_470 is not null)
                    return _containerInstanceFieldDocTransDeepLBrowser_1_470;
                if (Disposed_1_2)
                    throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.DocTrans.Browser.DocTransDeepLBrowser\" instance anymore.");
                try
                {
                    _ = Interlocked.Increment(ref resolutionCounter_1_21);
                    DeepL.ViewModels.DocTrans.DocTransViewModel docTransViewModel = GetContainerInstanceDocTransViewModel_573_0();
                    DeepL.Views.Browser.Initialization.CefWrapper cefWrapper = GetContainerInstanceCefWrapper_251_0();
                    DeepL.Models.Proxy.InstanceProxyHandling instanceProxyHandling = GetContainerInstanceInstanceProxyHandling_192_0();
                    // The browser and its request handler each get their own
                    // InstanceProxyHandlingViewModel; both wrap the one cached
                    // InstanceProxyHandling, but the two view model objects are distinct.
                    DeepL.ViewModels.Proxy.IInstanceProxyHandlingViewModel instanceProxyHandlingViewModel = new DeepL.ViewModels.Proxy.InstanceProxyHandlingViewModel(instanceProxyHandling);
                    DeepL.Utilities.Logging.Logger logger = GetContainerInstanceLogger_34_0();
                    DeepL.Views.Scheduling.DispatcherSchedulerOwner dispatcherSchedulerOwner = GetContainerInstanceDispatcherSchedulerOwner_49_0();
                    DeepL.ViewModels.Experiments.AbExperimentsViewModel abExperimentsViewModel = GetContainerInstanceAbExperimentsViewModel_620_0();
                    DeepL.ViewModels.Routing.ServerInformation serverInformation = GetContainerInstanceServerInformation_33_0();
                    DeepL.ViewModels.OptionsHandling.ReadDeveloperOptionsProxy readDeveloperOptionsProxy = GetContainerInstanceReadDeveloperOptionsProxy_350_0();
                    DeepL.ViewModels.Proxy.IInstanceProxyHandlingViewModel requestInstanceProxyHandlingViewModel = new DeepL.ViewModels.Proxy.InstanceProxyHandlingViewModel(instanceProxyHandling);
                    // Built fresh for this browser and configured through property initializers,
                    // which run after the parameterless constructor, so the constructor cannot see
                    // these values.
                    DeepL.Views.DocTrans.Browser.IDocTransRequestHandler requestHandler = new DeepL.Views.DocTrans.Browser.DocTransRequestHandler()
                    {
                        AbExperiments = abExperimentsViewModel,
                        Logger = logger,
                        ServerInformationViewModel = serverInformation,
                        ReadDeveloperOptionsProxy = readDeveloperOptionsProxy,
                        InstanceProxyHandlingViewModel = requestInstanceProxyHandlingViewModel,
                    };
                    DeepL.Views.Dialogs.DisplayChooseFileDialog displayChooseFileDialog = GetContainerInstanceDisplayChooseFileDialog_623_0();
                    DeepL.Views.Dialogs.DisplayFolderDialog displayFolderDialog = GetContainerInstanceDisplayFolderDialog_624_0();
                    DeepL.Views.Dialogs.DisplaySaveFileDialog displaySaveFileDialog = GetContainerInstanceDisplaySaveFileDialog_625_0();
                    // Wraps the three cached dialog services; like the request handler, the
                    // container keeps no field of its own for it.
                    DeepL.Views.Browser.IDeepLDialogHandler dialogHandler = new DeepL.Views.Browser.DeepLDialogHandler()
                    {
                        ChooseFileDialog = displayChooseFileDialog,
                        DisplayFolderDialog = displayFolderDialog,
                        DisplaySaveFileDialog = displaySaveFileDialog,
                    };
                    DeepL.ViewModels.Browser.Download.WebViewDownloadsViewModel webViewDownloadsViewModel = GetContainerInstanceWebViewDownloadsViewModel_621_0();
                    // Takes the document-translation view model in its constructor and the rest as
                    // properties; it shares the logger and scheduler owner objects with the
                    // browser.
                    DeepL.Views.DocTrans.Browser.IDocTransDownloadHandler downloadHandler = new DeepL.Views.DocTrans.Browser.DocTransDownloadHandler(docTransViewModel)
                    {
                        Logger = logger,
                        HaveMainScheduler = dispatcherSchedulerOwner,
                        WebViewDownloadsViewModel = webViewDownloadsViewModel,
                    };
                    DeepL.Views.App app = GetContainerInstanceApp_26_0();
                    // The cached App is passed in as the resources provider.
                    DeepL.Views.Ui.Themes.IAppSpecificResourcesProvider appSpecificResourcesProvider = new DeepL.Views.Ui.Themes.AppSpecificResourcesProvider()
                    {
                        AppResourcesProvider = app,
                    };
                    // Factory handed to the browser. Each invocation builds a new keyboard handler
                    // for the given browser, with no caching and no container-instance lock, but
                    // with the same disposed checks, counter and disposal registration as a full
                    // resolution. Because it captures the container, calling it after disposal
                    // throws ObjectDisposedException.
                    Func<DeepL.ViewModels.Browser.IDeepLBrowser, DeepL.Views.DocTrans.Browser.DocTransKeyboardHandler> keyboardHandlerFactory = deepLBrowser =>
                    {
                        // Fresh collections per invocation, filled through the creation method and
                        // registered only if creation succeeds.
                        List<object> handlerSiblingInstances = [];
                        ConcurrentStack<object> handlerResultInstances = [];
                        if (Disposed_1_2)
                            throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.DocTrans.Browser.DocTransKeyboardHandler\" instance anymore.");
                        try
                        {
                            _ = Interlocked.Increment(ref resolutionCounter_1_21);
                            // The creation method receives both collections so instances it
                            // creates are tracked for this invocation.
                            DeepL.Views.DocTrans.Browser.DocTransKeyboardHandler keyboardHandler = CreateDocTransKeyboardHandler_628_3(deepLBrowser, handlerResultInstances, handlerSiblingInstances);
                            if (Disposed_1_2)
                                throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.DocTrans.Browser.DocTransKeyboardHandler\" instance anymore.");
                            _disposal_1_5.Push(handlerResultInstances);
                            transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                transientScopeDisposal_1_23.AddRange(handlerSiblingInstances);
                            }
                            finally
                            {
                                _ = transientScopeDisposalLock_1_24.Release();
                            }
                            // Returned directly rather than stored, so two calls give two
                            // handlers.
                            return keyboardHandler;
                        }
                        catch (Exception keyboardHandlerException)
                        {
                            // Only this invocation's collections are passed to the dispose
                            // utility, not those of the browser's own resolution.
                            throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, keyboardHandlerException, handlerResultInstances, handlerSiblingInstances);
                        }
                        finally
                        {
                            // Each invocation raises and lowers the shared counter on its own,
                            // separately from the outer resolution.
                            _ = Interlocked.Decrement(ref resolutionCounter_1_21);
                            MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    };
                    DeepL.ViewModels.DocTrans.DocTransBridge docTransBridge = GetContainerInstanceDocTransBridge_213_0();
                    DeepL.ViewModels.Browser.Configuration.BrowserDeveloperToolsAvailable browserDeveloperToolsAvailable = GetContainerInstanceBrowserDeveloperToolsAvailable_250_0();
                    // Same pattern for focus handlers, built from a window and its
                    // WindowsFormsHost; the creation method takes the host first and the window
                    // second.
                    Func<System.Windows.Window, System.Windows.Forms.Integration.WindowsFormsHost, DeepL.Views.Browser.DeepLFocusHandler> focusHandlerFactory = (window, windowsFormsHost) =>
                    {
                        List<object> handlerSiblingInstances = [];
                        ConcurrentStack<object> handlerResultInstances = [];
                        if (Disposed_1_2)
                            throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Browser.DeepLFocusHandler\" instance anymore.");
                        try
                        {
                            _ = Interlocked.Increment(ref resolutionCounter_1_21);
                            DeepL.Views.Browser.DeepLFocusHandler focusHandler = CreateDeepLFocusHandler_626_4(windowsFormsHost, window, handlerResultInstances, handlerSiblingInstances);
                            if (Disposed_1_2)
                                throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Browser.DeepLFocusHandler\" instance anymore.");
                            _disposal_1_5.Push(handlerResultInstances);
                            transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                transientScopeDisposal_1_23.AddRange(handlerSiblingInstances);
                            }
                            finally
                            {
                                _ = transientScopeDisposalLock_1_24.Release();
                            }
                            return focusHandler;
                        }
                        catch (Exception focusHandlerException)
                        {
                            throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, focusHandlerException, handlerResultInstances, handlerSiblingInstances);
                        }
                        finally
                        {
                            _ = Interlocked.Decrement(ref resolutionCounter_1_21);
                            MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    };
                    // These dependencies are fetched only after both factories exist and feed the
                    // property initializers below.
                    DeepL.Utilities.DateDateTimeSource dateDateTimeSource = GetContainerInstanceDateDateTimeSource_116_0();
                    DeepL.ViewModels.App.AppInfo appInfo = GetContainerInstanceAppInfo_45_0();
                    DeepL.ViewModels.MainWindow.MainWindowActivationObserver mainWindowActivationObserver = GetContainerInstanceMainWindowActivationObserver_52_0();
                    // Twelve dependencies go to the constructor; the focus factory, date source,
                    // app info and activation observer are assigned by the object initializer only
                    // after the constructor returns.
                    DeepL.Views.DocTrans.Browser.DocTransDeepLBrowser containerERDocTransDeepLBrowser = new DeepL.Views.DocTrans.Browser.DocTransDeepLBrowser(docTransViewModel, cefWrapper, instanceProxyHandlingViewModel, logger, dispatcherSchedulerOwner, requestHandler, dialogHandler, downloadHandler, appSpecificResourcesProvider, keyboardHandlerFactory, docTransBridge, browserDeveloperToolsAvailable)
                    {
                        WebViewFocusHandlerFactory = focusHandlerFactory,
                        DateTimeSource = dateDateTimeSource,
                        AppInfoViewModel = appInfo,
                        MainWindowActivationObserver = mainWindowActivationObserver,
                    };
                    // The browser is pushed onto this resolution's stack, so registering the stack
                    // below hands it to the container's disposal tracking; if the next disposed
                    // check throws, the catch passes it to the dispose utility instead.
                    resultInstances.Push(containerERDocTransDeepLBrowser);
                    if (Disposed_1_2)
                        throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.DocTrans.Browser.DocTransDeepLBrowser\" instance anymore.");
                    _disposal_1_5.Push(resultInstances);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(createdSiblingInstances);
                    }
                    finally
                    {
                        _ = transientScopeDisposalLock_1_24.Release();
                    }
                    // Stored only after registration, so the field becomes non-null only for a
                    // fully registered browser.
                    _containerInstanceFieldDocTransDeepLBrowser_1_470 = containerERDocTransDeepLBrowser;
                }
                catch (Exception exception)
                {
                    throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, resultInstances, createdSiblingInstances);
                }
                finally
                {
                    _ = Interlocked.Decrement(ref resolutionCounter_1_21);
                    MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_471?.Release();
            }
            // The lock is dropped after a successful build, as in the getter above.
            _containerInstanceLock_1_471 = null;
            return _containerInstanceFieldDocTransDeepLBrowser_1_470;
        }

        /// <summary>
        /// Returns the single DocTransWebViewContext, combining the shared texts and
        /// document-translation view models with a promotion banner view model built here rather
        /// than fetched from a cached getter.
        /// </summary>
        private DeepL.Views.DocTrans.DocTransWebViewContext GetContainerInstanceDocTransWebViewContext_493_0()
        {
            List<object> createdSiblingInstances = [];
            ConcurrentStack<object> resultInstances = [];
            if (_containerInstanceFieldDocTransWebViewContext_1_472 is not null)
                return _containerInstanceFieldDocTransWebViewContext_1_472;
            var containerInstanceLock_1_473 = _containerInstanceLock_1_473;
            containerInstanceLock_1_473?.Wait();
            try
            {
                if (_containerInstanceFieldDocTransWebViewContext_1_472 is not null)
                    return _containerInstanceFieldDocTransWebViewContext_1_472;
                if (Disposed_1_2)
                    throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.DocTrans.DocTransWebViewContext\" instance anymore.");
                try
                {
                    _ = Interlocked.Increment(ref resolutionCounter_1_21);
                    MrMeeseeks.ResXToViewModelGenerator.CurrentTextsViewModel currentTextsViewModel = GetContainerInstanceCurrentTextsViewModel_40_0();
                    // This is the same cached DocTransViewModel the browser getter uses, so both
                    // this context and the browser get the one instance.
                    DeepL.ViewModels.DocTrans.DocTransViewModel docTransViewModel = GetContainerInstanceDocTransViewModel_573_0();
                    DeepL.Models.Oidc.CurrentUserFeatures currentUserFeatures = GetContainerInstanceCurrentUserFeatures_64_0();
                    DeepL.Models.Oidc.CurrentIdentity currentIdentity = GetContainerInstanceCurrentIdentity_76_0();
                    DeepL.Views.Scheduling.DispatcherSchedulerOwner dispatcherSchedulerOwner = GetContainerInstanceDispatcherSchedulerOwner_49_0();
                    // A new configuration-handling wrapper is built for each build, around the
                    // cached options repository.
                    DeepL.Models.OptionsHandling.IDialogConfigurationHandling dialogConfigurationHandling = new DeepL.Persistence.Option.Handling.DialogConfigurationConfigurationHandling(GetContainerInstanceOptionsRepository_107_0());
                    DeepL.ViewModels.Dialogs.DisplayExternalSites displayExternalSites = GetContainerInstanceDisplayExternalSites_134_0();
                    DeepL.Utilities.DateTimeOffsetSource dateTimeOffsetSource = GetContainerInstanceDateTimeOffsetSource_114_0();
                    DeepL.Utilities.Events.EventAggregator eventAggregator = GetContainerInstanceEventAggregator_61_0();
                    // Eight dependencies in constructor order; the banner is created here and has
                    // no container field of its own.
                    DeepL.ViewModels.DocTrans.IDocumentTranslatePromotionBannerViewModel promotionBannerViewModel = new DeepL.ViewModels.DocTrans.DocumentTranslatePromotionBannerViewModel(currentTextsViewModel, currentUserFeatures, currentIdentity, dispatcherSchedulerOwner, dialogConfigurationHandling, displayExternalSites, dateTimeOffsetSource, eventAggregator);
                    // Pushed so the banner is registered for disposal with this resolution, or
                    // handed to the dispose utility through the catch if a later step throws.
                    resultInstances.Push(promotionBannerViewModel);
                    DeepL.Views.DocTrans.DocTransWebViewContext containerERDocTransWebViewContext = new DeepL.Views.DocTrans.DocTransWebViewContext(currentTextsViewModel, docTransViewModel, promotionBannerViewModel);
                    // Post-construction disposed check, as above; a throw here sends the already
                    // pushed banner to the dispose utility.
                    if (Disposed_1_2)
                        throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.DocTrans.DocTransWebViewContext\" instance anymore.");
                    _disposal_1_5.Push(resultInstances);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(createdSiblingInstances);
                    }
                    finally
                    {
                        _ = transientScopeDisposalLock_1_24.Release();
                    }
                    // Cached only once registration has finished.
                    _containerInstanceFieldDocTransWebViewContext_1_472 = containerERDocTransWebViewContext;
                }
                catch (Exception exception)
                {
                    throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, resultInstances, createdSiblingInstances);
                }
                finally
                {
                    _ = Interlocked.Decrement(ref resolutionCounter_1_21);
                    MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_473?.Release();
            }
            _containerInstanceLock_1_473 = null;
            return _containerInstanceFieldDocTransWebViewContext_1_472;
        }

        /// <summary>
        /// Returns the single UserBadgeMenuContext, built from the cached texts and user badge view
        /// models with the same locking, counter and disposal registration as the getters above.
        /// </summary>
        private DeepL.Views.MainWindow.Titlebar.UserBadgeMenuContext GetContainerInstanceUserBadgeMenuContext_495_0()
        {
            List<object> createdSiblingInstances = [];
            ConcurrentStack<object> resultInstances = [];
            if (_containerInstanceFieldUserBadgeMenuContext_1_474 is not null)
                return _containerInstanceFieldUserBadgeMenuContext_1_474;
            var containerInstanceLock_1_475 = _containerInstanceLock_1_475;
            containerInstanceLock_1_475?.Wait();
            try
            {
                if (_containerInstanceFieldUserBadgeMenuContext_1_474 is not null)
                    return _containerInstanceFieldUserBadgeMenuContext_1_474;
                if (Disposed_1_2)
                    throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.MainWindow.Titlebar.UserBadgeMenuContext\" instance anymore.");
                try
                {
                    _ = Interlocked.Increment(ref resolutionCounter_1_21);
                    MrMeeseeks.ResXToViewModelGenerator.CurrentTextsViewModel currentTextsViewModel = GetContainerInstanceCurrentTextsViewModel_40_0();
                    DeepL.ViewModels.MainWindow.Titlebar.UserBadgeViewModel userBadgeViewModel = GetContainerInstanceUserBadgeViewModel_576_0();
                    // Only the two cached view models are needed; nothing is pushed onto
                    // resultInstances before it is registered.
                    DeepL.Views.MainWindow.Titlebar.UserBadgeMenuContext containerERUserBadgeMenuContext = new DeepL.Views.MainWindow.Titlebar.UserBadgeMenuContext(currentTextsViewModel, userBadgeViewModel);
                    if (Disposed_1_2)
                        throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.MainWindow.Titlebar.UserBadgeMenuContext\" instance anymore.");
                    _disposal_1_5.Push(resultInstances);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(createdSiblingInstances);
                    }
                    finally
                    {
                        _ = transientScopeDisposalLock_1_24.Release();
                    }
                    // Cached only on success; the context itself is not pushed onto
                    // resultInstances, unlike the browser.
                    _containerInstanceFieldUserBadgeMenuContext_1_474 = containerERUserBadgeMenuContext;
                }
                catch (Exception exception)
                {
                    throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, resultInstances, createdSiblingInstances);
                }
                finally
                {
                    _ = Interlocked.Decrement(ref resolutionCounter_1_21);
                    MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_475?.Release();
            }
            // Dropping the lock ends locking for this getter; later calls take the fast path at
            // the top.
            _containerInstanceLock_1_475 = null;
            return _containerInstanceFieldUserBadgeMenuContext_1_474;
        }
    }
}
