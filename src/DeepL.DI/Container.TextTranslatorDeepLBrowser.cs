/*
 * Lazily builds and caches two browser views on the Container, one for text translation and one
 * for the Write view, and returns the stored instance on later calls. Each getter runs a check,
 * lock, check sequence around its own lock field, refuses to build while Disposed_1_2 is set, and
 * wires the view from objects fetched through other GetContainerInstance getters plus a few
 * objects created fresh per build. While a view is being built, resolutionCounter_1_21 is raised,
 * and it is lowered again on every exit path. The finished view is recorded for disposal by
 * pushing a per-call stack onto _disposal_1_5 and appending a per-call list to
 * transientScopeDisposal_1_23. Both views also get factory delegates that build focus and keyboard
 * handlers later, on demand, with the same bookkeeping, and a failed build hands its partial
 * objects to DisposeUtility_0_0 and throws the exception that utility returns.
 */
namespace DeepL.DI
{
    using global::System;
    using global::System.Runtime.CompilerServices;
    using global::System.Collections.Concurrent;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Threading;
    using global::System.Threading.Tasks;
    using global::MrMeeseeks.DIE.Configuration.Attributes;
    using global::MrMeeseeks.DIE;

    internal sealed partial class Container
        : global::MrMeeseeks.DIE.IDisposableRange_0_9
        , Container.ITransientScope_1_27
        , global::System.IAsyncDisposable
        , global::System.IDisposable
    {
        /// <summary>
        /// Returns the cached TextTranslatorDeepLBrowser and builds it only while the cache field
        /// is still null. A failed build leaves the field null, so the next call tries again. Most
        /// collaborators come from other getters. The resource provider, render-process handler,
        /// request handler, download handler, dialog handler and both proxy-handling view models
        /// are created new inside this build.
        /// </summary>
        private global::DeepL.Views.Translator.Browser.TextTranslatorDeepLBrowser GetContainerInstanceTextTranslatorDeepLBrowser_487_0()
        {
            // Per-call list that is handed to the exception path on failure and appended to
            // transientScopeDisposal_1_23 on success.
            global::System.Collections.Generic.List<global::System.Object> disposables = new global::System.Collections.Generic.List<global::System.Object>();
            // Per-call stack that collects what this build must dispose. The finished browser is
            // pushed onto it, and then the whole stack is pushed onto _disposal_1_5.
            global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> localContainerInstanceDisposal = new global::System.Collections.Concurrent.ConcurrentStack<global::System.Object>();
            // Fast path without the lock: once the field is set, every later call returns that
            // same instance.
            if (_containerInstanceFieldTextTranslatorDeepLBrowser_1_464 != null)
                return _containerInstanceFieldTextTranslatorDeepLBrowser_1_464;
            // Copies the lock field into a local so that Wait and Release act on the same object
            // even if the field is set to null meanwhile. When the field is already null, both
            // null-conditional calls are skipped.
            var containerInstanceLock_1_465 = _containerInstanceLock_1_465;
            containerInstanceLock_1_465?.Wait();
            try
            {
                // Second check under the lock: a thread that waited while another thread finished
                // the build returns that instance instead of building a second browser.
                if (_containerInstanceFieldTextTranslatorDeepLBrowser_1_464 != null)
                    return _containerInstanceFieldTextTranslatorDeepLBrowser_1_464;
                // The disposed check comes after both cache checks, so an instance that is already
                // cached is still returned after disposal. Only a new build is refused.
                if (Disposed_1_2)
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Translator.Browser.TextTranslatorDeepLBrowser\" instance anymore.");
                try
                {
                    // Marks a resolution as running. The matching finally block decrements the
                    // counter on success and on failure, then passes the disposed flag, the
                    // counter and releaseDisposeAsync_1_22 to ReleaseDisposeAsync_0_21.
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    // Objects fetched through GetContainerInstance getters are obtained the same
                    // way as this browser. The Write browser getter below calls several of the
                    // same getters.
                    global::DeepL.ViewModels.Translator.Browser.TextTranslatorViewModel localTransientVariable_0 = GetContainerInstanceTextTranslatorViewModel_60_0();
                    global::DeepL.Views.Scheduling.DispatcherSchedulerOwner localTransientVariable_1 = GetContainerInstanceDispatcherSchedulerOwner_49_0();
                    global::DeepL.Views.App localTransientVariable_2 = GetContainerInstanceApp_26_0();
                    // A new AppSpecificResourcesProvider is made per build. Its App dependency,
                    // cast to IAppResourcesProvider, is set by property initializer rather than by
                    // constructor.
                    global::DeepL.Views.Ui.Themes.IAppSpecificResourcesProvider localTransientVariable_3 = new global::DeepL.Views.Ui.Themes.AppSpecificResourcesProvider()
                    {
                        AppResourcesProvider = (global::DeepL.Views.Ui.Themes.IAppResourcesProvider)localTransientVariable_2,
                    };
                    global::DeepL.ViewModels.MainWindow.ManageMainWindow localTransientVariable_4 = GetContainerInstanceManageMainWindow_51_0();
                    global::DeepL.ViewModels.Translator.TextTranslatorBridge localTransientVariable_5 = GetContainerInstanceTextTranslatorBridge_132_0();
                    global::DeepL.Utilities.Logging.Logger localTransientVariable_6 = GetContainerInstanceLogger_34_0();
                    // Render-process handler built here around the logger and passed to the
                    // browser as CefSharp's IRenderProcessMessageHandler.
                    global::CefSharp.IRenderProcessMessageHandler localTransientVariable_7 = new global::DeepL.Views.Translator.Browser.TextTranslatorRenderProcessMessageHandler((global::DeepL.Utilities.Logging.ILogger)localTransientVariable_6);
                    global::DeepL.ViewModels.Experiments.AbExperimentsViewModel localTransientVariable_8 = GetContainerInstanceAbExperimentsViewModel_620_0();
                    global::DeepL.ViewModels.Routing.ServerInformation localTransientVariable_9 = GetContainerInstanceServerInformation_33_0();
                    global::DeepL.ViewModels.OptionsHandling.ReadDeveloperOptionsProxy localTransientVariable_10 = GetContainerInstanceReadDeveloperOptionsProxy_350_0();
                    global::DeepL.Models.Proxy.InstanceProxyHandling localTransientVariable_11 = GetContainerInstanceInstanceProxyHandling_192_0();
                    // This proxy-handling view model goes only to the request handler. The browser
                    // constructor gets a separate InstanceProxyHandlingViewModel, created later
                    // over the same InstanceProxyHandling.
                    global::DeepL.ViewModels.Proxy.IInstanceProxyHandlingViewModel localTransientVariable_12 = new global::DeepL.ViewModels.Proxy.InstanceProxyHandlingViewModel((global::DeepL.Models.Proxy.IInstanceProxyHandling)localTransientVariable_11);
                    // The request handler gets every dependency through property setters, which
                    // run right after its parameterless constructor and before it is passed on.
                    global::DeepL.Views.Translator.Browser.TextTranslatorRequestHandler localTransientVariable_13 = new global::DeepL.Views.Translator.Browser.TextTranslatorRequestHandler()
                    {
                        AbExperiments = (global::DeepL.ViewModels.Experiments.IAbExperimentsViewModel)localTransientVariable_8,
                        Logger = (global::DeepL.Utilities.Logging.ILogger)localTransientVariable_6,
                        ServerInformationViewModel = (global::DeepL.ViewModels.Routing.IServerInformationViewModel)localTransientVariable_9,
                        ReadDeveloperOptionsProxy = (global::DeepL.ViewModels.OptionsHandling.IReadDeveloperOptionsProxy)localTransientVariable_10,
                        InstanceProxyHandlingViewModel = localTransientVariable_12,
                    };
                    // Upcast to ITextTranslatorRequestHandler, the type the browser constructor
                    // accepts.
                    global::DeepL.Views.Translator.Browser.ITextTranslatorRequestHandler localTransientVariable_14 = localTransientVariable_13;
                    global::DeepL.ViewModels.Browser.Download.WebViewDownloadsViewModel localTransientVariable_15 = GetContainerInstanceWebViewDownloadsViewModel_621_0();
                    // The download handler receives the DispatcherSchedulerOwner as its
                    // IHaveMainScheduler, the same object the browser constructor gets as its
                    // scheduler.
                    global::DeepL.Views.Translator.Browser.TextTranslatorDownloadHandler localTransientVariable_16 = new global::DeepL.Views.Translator.Browser.TextTranslatorDownloadHandler()
                    {
                        Logger = (global::DeepL.Utilities.Logging.ILogger)localTransientVariable_6,
                        HaveMainScheduler = (global::DeepL.Utilities.Scheduling.IHaveMainScheduler)localTransientVariable_1,
                        WebViewDownloadsViewModel = (global::DeepL.ViewModels.Browser.Download.IWebViewDownloadsViewModel)localTransientVariable_15,
                    };
                    global::DeepL.Views.Translator.Browser.ITextTranslatorDownloadHandler localTransientVariable_17 = localTransientVariable_16;
                    // Declared ahead of construction and assigned when the browser is created. Its
                    // object-typed copy is the value pushed onto the disposal stack.
                    global::DeepL.Views.Translator.Browser.TextTranslatorDeepLBrowser localTransientVariable_44;
                    global::System.Object localTransientVariable_45;
                    // Second, independent proxy-handling view model over the same
                    // InstanceProxyHandling, used as a constructor argument of the browser.
                    global::DeepL.ViewModels.Proxy.IInstanceProxyHandlingViewModel localTransientVariable_19 = new global::DeepL.ViewModels.Proxy.InstanceProxyHandlingViewModel((global::DeepL.Models.Proxy.IInstanceProxyHandling)localTransientVariable_11);
                    global::DeepL.Views.Browser.Initialization.CefWrapper localTransientVariable_20 = GetContainerInstanceCefWrapper_251_0();
                    global::DeepL.Views.Dialogs.DisplayChooseFileDialog localTransientVariable_21 = GetContainerInstanceDisplayChooseFileDialog_623_0();
                    global::DeepL.Views.Dialogs.DisplayFolderDialog localTransientVariable_22 = GetContainerInstanceDisplayFolderDialog_624_0();
                    global::DeepL.Views.Dialogs.DisplaySaveFileDialog localTransientVariable_23 = GetContainerInstanceDisplaySaveFileDialog_625_0();
                    // The dialog handler is built fresh per build and bundles the three dialog
                    // display objects fetched just above.
                    global::DeepL.Views.Browser.IDeepLDialogHandler localTransientVariable_24 = new global::DeepL.Views.Browser.DeepLDialogHandler()
                    {
                        ChooseFileDialog = (global::DeepL.ViewModels.Dialogs.Display.IDisplayChooseFileDialog)localTransientVariable_21,
                        DisplayFolderDialog = (global::DeepL.ViewModels.Dialogs.Display.IDisplayFolderDialog)localTransientVariable_22,
                        DisplaySaveFileDialog = (global::DeepL.ViewModels.Dialogs.Display.IDisplaySaveFileDialog)localTransientVariable_23,
                    };
                    global::DeepL.ViewModels.Browser.Configuration.BrowserDeveloperToolsAvailable localTransientVariable_25 = GetContainerInstanceBrowserDeveloperToolsAvailable_250_0();
                    // Factory the browser can call later with a Window and a WindowsFormsHost.
                    // Each call builds a new DeepLFocusHandler, with no caching. The disposed
                    // checks, counter and disposal registration all run again on each call.
                    global::System.Func<global::System.Windows.Window, global::System.Windows.Forms.Integration.WindowsFormsHost, global::DeepL.Views.Browser.DeepLFocusHandler> localTransientVariable_28 = (global::System.Windows.Window window_569_0, global::System.Windows.Forms.Integration.WindowsFormsHost windowsFormsHost_569_1) => 
                    {
                        // Each invocation has its own list and stack, so one handler build's
                        // objects are registered or handed to the failure path independently of
                        // other builds.
                        global::System.Collections.Generic.List<global::System.Object> disposables_569_1 = new global::System.Collections.Generic.List<global::System.Object>();
                        global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> localContainerInstanceDisposal_569_1 = new global::System.Collections.Concurrent.ConcurrentStack<global::System.Object>();
                        // Checked on each factory call, without a lock: once the container is
                        // disposed, calling the factory throws ObjectDisposedException instead of
                        // building a handler.
                        if (Disposed_1_2)
                            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Browser.DeepLFocusHandler\" instance anymore.");
                        try
                        {
                            global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                            // CreateDeepLFocusHandler_626_4 takes the host before the window, the
                            // reverse of the delegate's parameter order. It also receives this
                            // call's stack and list so it can record what it creates.
                            global::DeepL.Views.Browser.DeepLFocusHandler createTransientInstance_0 = CreateDeepLFocusHandler_626_4(windowsFormsHost_569_1, window_569_0, localContainerInstanceDisposal_569_1, disposables_569_1);
                            // Rechecked after creation: if disposal began while the handler was
                            // being built, the throw goes to the catch below. That catch hands
                            // this call's stack and list to the dispose utility instead of
                            // registering them with the container.
                            if (Disposed_1_2)
                                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Browser.DeepLFocusHandler\" instance anymore.");
                            // The stack is pushed onto _disposal_1_5. The list is then appended to
                            // transientScopeDisposal_1_23 under transientScopeDisposalLock_1_24,
                            // which serializes appends from concurrent builds.
                            _disposal_1_5.Push(localContainerInstanceDisposal_569_1);
                            transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                transientScopeDisposal_1_23.AddRange(disposables_569_1);
                            }
                            finally
                            {
                                // Released in finally so an exception from AddRange can't leave
                                // transientScopeDisposalLock_1_24 held.
                                transientScopeDisposalLock_1_24.Release();
                            }
                            return createTransientInstance_0;
                        }
                        catch (global::System.Exception ex_569_0)
                        {
                            // DisposeExceptionHandlingSyncOnly_0_19 gets the container, the
                            // exception and this call's stack and list. The exception it returns
                            // is what the factory's caller receives.
                            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, ex_569_0, localContainerInstanceDisposal_569_1, disposables_569_1);
                        }
                        finally
                        {
                            // Paired with the increment above. It runs whether the handler was
                            // returned or an exception escaped.
                            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                            global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    }
                    ;
                    // Alias of the same delegate. This is the value assigned to
                    // WebViewFocusHandlerFactory.
                    global::System.Func<global::System.Windows.Window, global::System.Windows.Forms.Integration.WindowsFormsHost, global::DeepL.Views.Browser.DeepLFocusHandler> localTransientVariable_29 = localTransientVariable_28;
                    global::DeepL.Utilities.DateDateTimeSource localTransientVariable_30 = GetContainerInstanceDateDateTimeSource_116_0();
                    global::DeepL.ViewModels.App.AppInfo localTransientVariable_31 = GetContainerInstanceAppInfo_45_0();
                    global::DeepL.ViewModels.MainWindow.MainWindowActivationObserver localTransientVariable_32 = GetContainerInstanceMainWindowActivationObserver_52_0();
                    // Most collaborators go in through the constructor, including a
                    // keyboard-handler factory that receives the IDeepLBrowser to bind to. Four
                    // more are set through property initializers that run after the constructor
                    // returns.
                    localTransientVariable_44 = new global::DeepL.Views.Translator.Browser.TextTranslatorDeepLBrowser((global::DeepL.ViewModels.Translator.Bridge.ITextTranslatorViewModel)localTransientVariable_0,(global::DeepL.Utilities.Scheduling.IHaveMainScheduler)localTransientVariable_1,(global::DeepL.Views.Ui.Themes.IAppSpecificResourcesProvider)localTransientVariable_3,(global::DeepL.ViewModels.MainWindow.Display.IDisplayMainWindow)localTransientVariable_4,(global::DeepL.ViewModels.Translator.Bridge.ITextTranslatorBridge)localTransientVariable_5,(global::CefSharp.IRenderProcessMessageHandler)localTransientVariable_7,(global::DeepL.Views.Translator.Browser.ITextTranslatorRequestHandler)localTransientVariable_14,(global::DeepL.Views.Translator.Browser.ITextTranslatorDownloadHandler)localTransientVariable_17,(global::System.Func<global::DeepL.ViewModels.Browser.IDeepLBrowser, global::DeepL.Views.Translator.Browser.TextTranslatorKeyboardHandler>)(iDeepLBrowser_568_0 => 
                    {
                        // Same per-call bookkeeping as the focus factory: a fresh list and stack
                        // for each keyboard handler, with Disposed_1_2 checked before and after
                        // creation.
                        global::System.Collections.Generic.List<global::System.Object> disposables_568_0 = new global::System.Collections.Generic.List<global::System.Object>();
                        global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> localContainerInstanceDisposal_568_0 = new global::System.Collections.Concurrent.ConcurrentStack<global::System.Object>();
                        if (Disposed_1_2)
                            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Translator.Browser.TextTranslatorKeyboardHandler\" instance anymore.");
                        try
                        {
                            global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                            // CreateTextTranslatorKeyboardHandler_622_3 receives the browser
                            // passed by the caller, so each handler is built for whichever
                            // IDeepLBrowser the factory is invoked with.
                            global::DeepL.Views.Translator.Browser.TextTranslatorKeyboardHandler createTransientInstance_2 = CreateTextTranslatorKeyboardHandler_622_3(iDeepLBrowser_568_0, localContainerInstanceDisposal_568_0, disposables_568_0);
                            if (Disposed_1_2)
                                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Translator.Browser.TextTranslatorKeyboardHandler\" instance anymore.");
                            // Registration happens only after the post-creation disposed check has
                            // passed.
                            _disposal_1_5.Push(localContainerInstanceDisposal_568_0);
                            transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                transientScopeDisposal_1_23.AddRange(disposables_568_0);
                            }
                            finally
                            {
                                transientScopeDisposalLock_1_24.Release();
                            }
                            return createTransientInstance_2;
                        }
                        catch (global::System.Exception ex_568_2)
                        {
                            // On failure, this call's partial objects go to the dispose utility,
                            // and the exception it returns reaches the code that invoked the
                            // factory.
                            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, ex_568_2, localContainerInstanceDisposal_568_0, disposables_568_0);
                        }
                        finally
                        {
                            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                            global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    }
                    ),(global::DeepL.Views.Browser.Initialization.ICefWrapper)localTransientVariable_20,(global::DeepL.ViewModels.Proxy.IInstanceProxyHandlingViewModel)localTransientVariable_19,(global::DeepL.Views.Browser.IDeepLDialogHandler)localTransientVariable_24,(global::DeepL.Utilities.Logging.ILogger)localTransientVariable_6,(global::DeepL.ViewModels.Browser.Configuration.IBrowserDeveloperToolsAvailable)localTransientVariable_25)
                    {
                        // Property values are assigned after the constructor runs, so the
                        // browser's constructor body can't read WebViewFocusHandlerFactory,
                        // DateTimeSource, AppInfoViewModel or MainWindowActivationObserver.
                        WebViewFocusHandlerFactory = localTransientVariable_29,
                        DateTimeSource = (global::DeepL.Utilities.IDateTimeSource)localTransientVariable_30,
                        AppInfoViewModel = (global::DeepL.ViewModels.App.IAppInfoViewModel)localTransientVariable_31,
                        MainWindowActivationObserver = (global::DeepL.ViewModels.MainWindow.Display.IMainWindowActivationObserver)localTransientVariable_32,
                    };
                    // createTransientInstance_1 keeps the typed browser for the cache field.
                    // localTransientVariable_45 holds the same object as System.Object for the
                    // disposal stack.
                    global::DeepL.Views.Translator.Browser.TextTranslatorDeepLBrowser createTransientInstance_1 = localTransientVariable_44;
                    localTransientVariable_45 = localTransientVariable_44;
                    // The browser is pushed before the disposed check. If that check throws, the
                    // catch passes on a stack that already holds the new browser.
                    localContainerInstanceDisposal.Push(localTransientVariable_45);
                    // Rechecked after construction because Disposed_1_2 can change while
                    // dependencies are built. Throwing here keeps the browser out of the cache of
                    // a disposed container.
                    if (Disposed_1_2)
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Translator.Browser.TextTranslatorDeepLBrowser\" instance anymore.");
                    // The per-call stack itself is pushed onto _disposal_1_5, not the browser
                    // alone.
                    _disposal_1_5.Push(localContainerInstanceDisposal);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        // Appended under transientScopeDisposalLock_1_24, the same lock the
                        // factory delegates use for this collection.
                        transientScopeDisposal_1_23.AddRange(disposables);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    // The cache field is written last, after disposal registration. Any exception
                    // before this point leaves the field null.
                    _containerInstanceFieldTextTranslatorDeepLBrowser_1_464 = createTransientInstance_1;
                }
                catch (global::System.Exception ex_487_0)
                {
                    // Whatever DisposeExceptionHandlingSyncOnly_0_19 returns is thrown. By this
                    // point the stack it receives may already contain the browser.
                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, ex_487_0, localContainerInstanceDisposal, disposables);
                }
                finally
                {
                    // Runs after the catch block as well, so the counter is lowered and
                    // ReleaseDisposeAsync_0_21 is called on both success and failure.
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                // Releases the lock captured at entry. This covers the early return at the second
                // cache check and any exception thrown through here.
                containerInstanceLock_1_465?.Release();
            }
            // Reached only when this call finished a build, because the early return and any
            // exception skip it. With the field set, later callers return at the first check, and
            // any that get past it find no lock to wait on.
            _containerInstanceLock_1_465 = null;
            // Returns the field; after a build it refers to the browser stored just above.
            return _containerInstanceFieldTextTranslatorDeepLBrowser_1_464;
        }

        /// <summary>
        /// Returns the cached WriteDeepLBrowser using the same check, lock, check, disposed-check
        /// and registration sequence as the text translator getter, with its own cache field and
        /// lock. This build creates no render-process or download handler. It uses the Write view
        /// model, bridge, request handler and keyboard handler instead of the text translator ones.
        /// </summary>
        private global::DeepL.Views.Write.Browser.WriteDeepLBrowser GetContainerInstanceWriteDeepLBrowser_489_0()
        {
            global::System.Collections.Generic.List<global::System.Object> disposables = new global::System.Collections.Generic.List<global::System.Object>();
            global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> localContainerInstanceDisposal = new global::System.Collections.Concurrent.ConcurrentStack<global::System.Object>();
            // Unlocked fast path on this browser's own cache field, which is separate from the
            // text translator's field.
            if (_containerInstanceFieldWriteDeepLBrowser_1_466 != null)
                return _containerInstanceFieldWriteDeepLBrowser_1_466;
            // Local copy of this getter's own lock, so Wait and Release act on the same object
            // even if the field is cleared concurrently. This lock is independent of the text
            // translator getter's lock.
            var containerInstanceLock_1_467 = _containerInstanceLock_1_467;
            containerInstanceLock_1_467?.Wait();
            try
            {
                // Under the lock, a waiter returns the instance another thread has just finished.
                if (_containerInstanceFieldWriteDeepLBrowser_1_466 != null)
                    return _containerInstanceFieldWriteDeepLBrowser_1_466;
                // The disposed check follows the cache checks, so a cached Write browser is still
                // returned after disposal.
                if (Disposed_1_2)
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Write.Browser.WriteDeepLBrowser\" instance anymore.");
                try
                {
                    // Counted as a running resolution until the finally block below lowers it
                    // again.
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    global::DeepL.ViewModels.Write.WriteViewModel localTransientVariable_0 = GetContainerInstanceWriteViewModel_70_0();
                    global::DeepL.Views.Browser.Initialization.CefWrapper localTransientVariable_1 = GetContainerInstanceCefWrapper_251_0();
                    global::DeepL.Models.Proxy.InstanceProxyHandling localTransientVariable_2 = GetContainerInstanceInstanceProxyHandling_192_0();
                    // This proxy-handling view model goes to the browser constructor. The request
                    // handler gets its own instance, created a few lines later over the same
                    // InstanceProxyHandling.
                    global::DeepL.ViewModels.Proxy.IInstanceProxyHandlingViewModel localTransientVariable_3 = new global::DeepL.ViewModels.Proxy.InstanceProxyHandlingViewModel((global::DeepL.Models.Proxy.IInstanceProxyHandling)localTransientVariable_2);
                    global::DeepL.Utilities.Logging.Logger localTransientVariable_4 = GetContainerInstanceLogger_34_0();
                    global::DeepL.Views.Scheduling.DispatcherSchedulerOwner localTransientVariable_5 = GetContainerInstanceDispatcherSchedulerOwner_49_0();
                    global::DeepL.ViewModels.Experiments.AbExperimentsViewModel localTransientVariable_6 = GetContainerInstanceAbExperimentsViewModel_620_0();
                    global::DeepL.ViewModels.Routing.ServerInformation localTransientVariable_7 = GetContainerInstanceServerInformation_33_0();
                    global::DeepL.ViewModels.OptionsHandling.ReadDeveloperOptionsProxy localTransientVariable_8 = GetContainerInstanceReadDeveloperOptionsProxy_350_0();
                    global::DeepL.ViewModels.Proxy.IInstanceProxyHandlingViewModel localTransientVariable_9 = new global::DeepL.ViewModels.Proxy.InstanceProxyHandlingViewModel((global::DeepL.Models.Proxy.IInstanceProxyHandling)localTransientVariable_2);
                    // The Write request handler is configured through the same five property
                    // setters as the text translator request handler.
                    global::DeepL.Views.Write.Browser.WriteRequestHandler localTransientVariable_10 = new global::DeepL.Views.Write.Browser.WriteRequestHandler()
                    {
                        AbExperiments = (global::DeepL.ViewModels.Experiments.IAbExperimentsViewModel)localTransientVariable_6,
                        Logger = (global::DeepL.Utilities.Logging.ILogger)localTransientVariable_4,
                        ServerInformationViewModel = (global::DeepL.ViewModels.Routing.IServerInformationViewModel)localTransientVariable_7,
                        ReadDeveloperOptionsProxy = (global::DeepL.ViewModels.OptionsHandling.IReadDeveloperOptionsProxy)localTransientVariable_8,
                        InstanceProxyHandlingViewModel = localTransientVariable_9,
                    };
                    global::DeepL.Views.Write.Browser.IWriteRequestHandler localTransientVariable_11 = localTransientVariable_10;
                    global::DeepL.Views.App localTransientVariable_12 = GetContainerInstanceApp_26_0();
                    // New resource provider per build, wrapping the App instance cast to
                    // IAppResourcesProvider.
                    global::DeepL.Views.Ui.Themes.IAppSpecificResourcesProvider localTransientVariable_13 = new global::DeepL.Views.Ui.Themes.AppSpecificResourcesProvider()
                    {
                        AppResourcesProvider = (global::DeepL.Views.Ui.Themes.IAppResourcesProvider)localTransientVariable_12,
                    };
                    global::DeepL.ViewModels.Write.WriteBridge localTransientVariable_14 = GetContainerInstanceWriteBridge_146_0();
                    global::DeepL.Views.Dialogs.DisplayChooseFileDialog localTransientVariable_15 = GetContainerInstanceDisplayChooseFileDialog_623_0();
                    global::DeepL.Views.Dialogs.DisplayFolderDialog localTransientVariable_16 = GetContainerInstanceDisplayFolderDialog_624_0();
                    global::DeepL.Views.Dialogs.DisplaySaveFileDialog localTransientVariable_17 = GetContainerInstanceDisplaySaveFileDialog_625_0();
                    // Fresh dialog handler over the three dialog display objects fetched just
                    // above.
                    global::DeepL.Views.Browser.IDeepLDialogHandler localTransientVariable_18 = new global::DeepL.Views.Browser.DeepLDialogHandler()
                    {
                        ChooseFileDialog = (global::DeepL.ViewModels.Dialogs.Display.IDisplayChooseFileDialog)localTransientVariable_15,
                        DisplayFolderDialog = (global::DeepL.ViewModels.Dialogs.Display.IDisplayFolderDialog)localTransientVariable_16,
                        DisplaySaveFileDialog = (global::DeepL.ViewModels.Dialogs.Display.IDisplaySaveFileDialog)localTransientVariable_17,
                    };
                    global::DeepL.ViewModels.Browser.Configuration.BrowserDeveloperToolsAvailable localTransientVariable_19 = GetContainerInstanceBrowserDeveloperToolsAvailable_250_0();
                    // Focus-handler factory that behaves like the text translator one. Each call
                    // checks Disposed_1_2, builds a new DeepLFocusHandler and registers its own
                    // stack and list.
                    global::System.Func<global::System.Windows.Window, global::System.Windows.Forms.Integration.WindowsFormsHost, global::DeepL.Views.Browser.DeepLFocusHandler> localTransientVariable_22 = (global::System.Windows.Window window_571_0, global::System.Windows.Forms.Integration.WindowsFormsHost windowsFormsHost_571_1) => 
                    {
                        global::System.Collections.Generic.List<global::System.Object> disposables_571_1 = new global::System.Collections.Generic.List<global::System.Object>();
                        global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> localContainerInstanceDisposal_571_1 = new global::System.Collections.Concurrent.ConcurrentStack<global::System.Object>();
                        if (Disposed_1_2)
                            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Browser.DeepLFocusHandler\" instance anymore.");
                        try
                        {
                            global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                            // The host is passed before the window, along with this call's stack
                            // and list.
                            global::DeepL.Views.Browser.DeepLFocusHandler createTransientInstance_0 = CreateDeepLFocusHandler_626_4(windowsFormsHost_571_1, window_571_0, localContainerInstanceDisposal_571_1, disposables_571_1);
                            // Rechecked so that a handler built during disposal goes to the catch
                            // path instead of being registered.
                            if (Disposed_1_2)
                                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Browser.DeepLFocusHandler\" instance anymore.");
                            // Pushes this call's stack onto _disposal_1_5, then appends its list
                            // under transientScopeDisposalLock_1_24.
                            _disposal_1_5.Push(localContainerInstanceDisposal_571_1);
                            transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                transientScopeDisposal_1_23.AddRange(disposables_571_1);
                            }
                            finally
                            {
                                transientScopeDisposalLock_1_24.Release();
                            }
                            return createTransientInstance_0;
                        }
                        catch (global::System.Exception ex_571_0)
                        {
                            // Partial objects from this factory call go to the dispose utility,
                            // which returns the exception to throw.
                            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, ex_571_0, localContainerInstanceDisposal_571_1, disposables_571_1);
                        }
                        finally
                        {
                            // Lowers the counter and calls ReleaseDisposeAsync_0_21 on every exit
                            // from the factory call.
                            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                            global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    }
                    ;
                    global::System.Func<global::System.Windows.Window, global::System.Windows.Forms.Integration.WindowsFormsHost, global::DeepL.Views.Browser.DeepLFocusHandler> localTransientVariable_23 = localTransientVariable_22;
                    global::DeepL.Utilities.DateDateTimeSource localTransientVariable_24 = GetContainerInstanceDateDateTimeSource_116_0();
                    global::DeepL.ViewModels.App.AppInfo localTransientVariable_25 = GetContainerInstanceAppInfo_45_0();
                    global::DeepL.ViewModels.MainWindow.MainWindowActivationObserver localTransientVariable_26 = GetContainerInstanceMainWindowActivationObserver_52_0();
                    // Unlike the text translator browser, the logger and the CefWrapper come early
                    // in the constructor's argument list. No render-process or download handler is
                    // passed.
                    global::DeepL.Views.Write.Browser.WriteDeepLBrowser createTransientInstance_1 = new global::DeepL.Views.Write.Browser.WriteDeepLBrowser((global::DeepL.ViewModels.Write.Bridge.IWriteViewModel)localTransientVariable_0,(global::DeepL.Views.Browser.Initialization.ICefWrapper)localTransientVariable_1,(global::DeepL.ViewModels.Proxy.IInstanceProxyHandlingViewModel)localTransientVariable_3,(global::DeepL.Utilities.Logging.ILogger)localTransientVariable_4,(global::DeepL.Utilities.Scheduling.IHaveMainScheduler)localTransientVariable_5,(global::DeepL.Views.Write.Browser.IWriteRequestHandler)localTransientVariable_11,(global::DeepL.Views.Ui.Themes.IAppSpecificResourcesProvider)localTransientVariable_13,(global::System.Func<global::DeepL.ViewModels.Browser.IDeepLBrowser, global::DeepL.Views.Write.Browser.WriteKeyboardHandler>)(iDeepLBrowser_570_0 => 
                    {
                        global::System.Collections.Generic.List<global::System.Object> disposables_570_0 = new global::System.Collections.Generic.List<global::System.Object>();
                        global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> localContainerInstanceDisposal_570_0 = new global::System.Collections.Concurrent.ConcurrentStack<global::System.Object>();
                        if (Disposed_1_2)
                            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Write.Browser.WriteKeyboardHandler\" instance anymore.");
                        try
                        {
                            global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                            // CreateWriteKeyboardHandler_627_3 receives the IDeepLBrowser that the
                            // factory is invoked with, plus this call's stack and list.
                            global::DeepL.Views.Write.Browser.WriteKeyboardHandler createTransientInstance_2 = CreateWriteKeyboardHandler_627_3(iDeepLBrowser_570_0, localContainerInstanceDisposal_570_0, disposables_570_0);
                            // Post-creation disposed check that keeps a handler built during
                            // disposal from being registered.
                            if (Disposed_1_2)
                                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Write.Browser.WriteKeyboardHandler\" instance anymore.");
                            _disposal_1_5.Push(localContainerInstanceDisposal_570_0);
                            transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                transientScopeDisposal_1_23.AddRange(disposables_570_0);
                            }
                            finally
                            {
                                transientScopeDisposalLock_1_24.Release();
                            }
                            return createTransientInstance_2;
                        }
                        catch (global::System.Exception ex_570_2)
                        {
                            // On failure, the keyboard handler's partial objects are passed to the
                            // dispose utility before the returned exception is thrown.
                            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, ex_570_2, localContainerInstanceDisposal_570_0, disposables_570_0);
                        }
                        finally
                        {
                            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                            global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    }
                    ),(global::DeepL.ViewModels.Write.Bridge.IWriteBridge)localTransientVariable_14,(global::DeepL.Views.Browser.IDeepLDialogHandler)localTransientVariable_18,(global::DeepL.ViewModels.Browser.Configuration.IBrowserDeveloperToolsAvailable)localTransientVariable_19)
                    {
                        // Assigned after the constructor returns, so the constructor can't read
                        // these four values.
                        WebViewFocusHandlerFactory = localTransientVariable_23,
                        DateTimeSource = (global::DeepL.Utilities.IDateTimeSource)localTransientVariable_24,
                        AppInfoViewModel = (global::DeepL.ViewModels.App.IAppInfoViewModel)localTransientVariable_25,
                        MainWindowActivationObserver = (global::DeepL.ViewModels.MainWindow.Display.IMainWindowActivationObserver)localTransientVariable_26,
                    };
                    // Typed and object-typed aliases of the same browser, one for the cache field
                    // and one for the disposal stack.
                    global::DeepL.Views.Write.Browser.WriteDeepLBrowser localTransientVariable_27 = createTransientInstance_1;
                    global::System.Object localTransientVariable_28 = createTransientInstance_1;
                    // Pushed before the disposed check, so a failure from that check still hands
                    // the new browser to the cleanup path.
                    localContainerInstanceDisposal.Push(localTransientVariable_28);
                    // Rechecked after construction so that a Write browser is never cached in a
                    // container that was disposed mid-build.
                    if (Disposed_1_2)
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Write.Browser.WriteDeepLBrowser\" instance anymore.");
                    // Pushes the per-call stack, then appends the per-call list under
                    // transientScopeDisposalLock_1_24.
                    _disposal_1_5.Push(localContainerInstanceDisposal);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(disposables);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    // Cache field written only after registration. An earlier exception leaves it
                    // null for a later retry.
                    _containerInstanceFieldWriteDeepLBrowser_1_466 = localTransientVariable_27;
                }
                catch (global::System.Exception ex_489_0)
                {
                    // Hands this build's stack and list to the dispose utility and throws the
                    // exception it returns.
                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, ex_489_0, localContainerInstanceDisposal, disposables);
                }
                finally
                {
                    // Runs after success or after the catch, pairing the decrement with the
                    // earlier increment.
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                // Releases the lock captured at entry, including on the early return and on
                // exceptions.
                containerInstanceLock_1_467?.Release();
            }
            // Reached only after a completed build. Later callers return at the first check
            // instead of waiting on a lock.
            _containerInstanceLock_1_467 = null;
            return _containerInstanceFieldWriteDeepLBrowser_1_466;
        }
    }
}
