/*
 * Builds one OIDC browser view for a transient scope by assembling its whole object graph inside a
 * single creation method. Most dependencies come from the outer container, a few small objects are
 * constructed directly, and several are supplied as factory delegates or Lazy values whose
 * creation runs through local functions. Each of those local functions follows the same guarded
 * sequence. It refuses if the scope is disposed, counts an in-flight resolution, creates the
 * object and rechecks disposal. It then registers the new object's disposables with the scope and
 * the container, and on failure hands the partial disposables to a dispose helper. The finished
 * bridge and browser are pushed onto the caller's stack before the browser is returned.
 */
namespace DeepL.DI;

internal sealed partial class Container
{
    private sealed partial class DIE_DefaultTransientScope
    {
        /// <summary>
        /// The caller's browser options, view model and owning window go straight to the browser
        /// constructor. They are also captured by the identity and app-info factories below. The
        /// caller's concurrent stack receives two of the objects built here: the app bridge and the
        /// browser itself.
        /// </summary>
        private DeepL.Views.Oidc.Browser.OidcDeepLBrowser CreateOidcDeepLBrowser_702_5(IdentityModel.OidcClient.Browser.BrowserOptions browserOptions_702_0, DeepL.ViewModels.Oidc.Browser.IOidcBrowserViewModel iOidcBrowserViewModel_702_1, System.Windows.Window window_702_2, System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_702_3, System.Collections.Generic.List<object> list_702_4)
        {
            // Fetched from the outer container rather than constructed here. The same holds for
            // every GetContainerInstance call in this method, while objects created with new are
            // fresh for each call of this method.
            DeepL.Views.Browser.Initialization.CefWrapper cefWrapper_967_0 = Container_214_8.GetContainerInstanceCefWrapper_251_0();
            // The proxy-handling view model is new for each browser, but the proxy-handling object
            // it wraps comes from the container.
            DeepL.ViewModels.Proxy.IInstanceProxyHandlingViewModel iInstanceProxyHandlingViewModel_968_0
                = new DeepL.ViewModels.Proxy.InstanceProxyHandlingViewModel(Container_214_8.GetContainerInstanceInstanceProxyHandling_192_0());
            // This one logger instance is reused below for the text paster, its logging decorator,
            // the JavaScript logger, the script formatter, the app bridge and the browser.
            DeepL.Utilities.Logging.Logger logger_969_0 = Container_214_8.GetContainerInstanceLogger_34_0();
            DeepL.Views.Scheduling.DispatcherSchedulerOwner dispatcherSchedulerOwner_970_0 = Container_214_8.GetContainerInstanceDispatcherSchedulerOwner_49_0();

            // Body of the redirect-detector delegate. Each call builds a new detector for the
            // given string, so nothing is cached between calls. It reads the scope's fields at
            // call time, so invoking the delegate after the scope is disposed throws
            // ObjectDisposedException instead of creating anything.
            DeepL.Views.Oidc.Browser.IOidcRedirectDetector Create_CreateIOidcRedirectDetectorExecutor_744_6(string string_742_0)
            {
                // Per-resolution collections handed to the creation call. The list is later added
                // to the container's shared disposal list and the stack is pushed onto this
                // scope's disposal collection, which keeps each resolution's disposables grouped.
                System.Collections.Generic.List<object> list_742_0 = new System.Collections.Generic.List<object>();
                System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_742_0 = new System.Collections.Concurrent.ConcurrentStack<object>();

                // This first check sits outside the try, so its exception bypasses the catch
                // block, the dispose helper and the counter decrement; a disposed scope never
                // starts a creation.
                if (Disposed_214_2)
                {
                    throw new System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Views.Oidc.Browser.IOidcRedirectDetector\" instance anymore.");
                }

                try
                {
                    // Marks a resolution as in flight. Interlocked keeps the count correct when
                    // several threads resolve at once, and the matching decrement sits in finally
                    // so an exception cannot leave the count raised.
                    _ = System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);

                    DeepL.Views.Oidc.Browser.IOidcRedirectDetector iOidcRedirectDetector_742_0 = CreateIOidcRedirectDetector_774_3(string_742_0, concurrentStack_742_0, list_742_0);

                    // Rechecked after creation because the scope can be disposed while the object
                    // is being built. Throwing here sends the new object's stack and list to the
                    // catch block rather than registering them with a scope that is already
                    // disposed.
                    if (Disposed_214_2)
                    {
                        throw new System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Views.Oidc.Browser.IOidcRedirectDetector\" instance anymore.");
                    }

                    // The whole per-resolution stack is pushed as one entry, so this scope's
                    // disposal collection holds one stack per resolution rather than the
                    // individual objects.
                    _disposal_214_5.Push(concurrentStack_742_0);

                    // The container-wide list is shared across scopes and threads, so AddRange
                    // runs only while this lock is held. Release sits in finally so that a
                    // throwing AddRange cannot leave the lock taken.
                    Container_214_8.transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        Container_214_8.transientScopeDisposal_1_23.AddRange(list_742_0);
                    }
                    finally
                    {
                        _ = Container_214_8.transientScopeDisposalLock_1_24.Release();
                    }

                    return iOidcRedirectDetector_742_0;
                }
                catch (System.Exception ex_742_0)
                {
                    // Any failure inside the try, including the ObjectDisposedException from the
                    // recheck, passes the exception and both partial collections to the dispose
                    // helper. Whatever exception that helper returns is the one thrown to the
                    // caller.
                    throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this
                        , ex_742_0
                        , concurrentStack_742_0
                        , list_742_0);
                }
                finally
                {
                    // Runs on success and failure alike. The decrement comes first, so the release
                    // helper sees the count without this resolution. The helper gets the disposed
                    // flag and the counter by reference, together with the release field.
                    _ = System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
                    MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0
                        , ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                }
            }

            // Passing the local function as a delegate lets the browser create redirect detectors
            // whenever it needs them, each through the guarded sequence above.
            System.Func<string, DeepL.Views.Oidc.Browser.IOidcRedirectDetector> func_968_0 = Create_CreateIOidcRedirectDetectorExecutor_744_6;
            DeepL.Views.App app_971_0 = Container_214_8.GetContainerInstanceApp_26_0();
            // The theme resources provider receives the container's app object through a property
            // initializer rather than a constructor argument.
            DeepL.Views.Ui.Themes.IAppSpecificResourcesProvider iAppSpecificResourcesProvider_972_0
                = new DeepL.Views.Ui.Themes.AppSpecificResourcesProvider(){AppResourcesProvider = app_971_0};

            // Same guarded sequence as the redirect-detector factory. It produces a new keyboard
            // handler for whatever browser instance the delegate's caller passes in.
            DeepL.Views.Browser.DeepLKeyboardHandler Create_CreateDeepLKeyboardHandlerExecutor_745_6(DeepL.ViewModels.Browser.IDeepLBrowser iDeepLBrowser_743_0)
            {
                System.Collections.Generic.List<object> list_743_0 = new System.Collections.Generic.List<object>();
                System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_743_0 = new System.Collections.Concurrent.ConcurrentStack<object>();

                if (Disposed_214_2)
                {
                    throw new System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Views.Browser.DeepLKeyboardHandler\" instance anymore.");
                }

                try
                {
                    _ = System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);

                    // The browser argument comes from whoever invokes the delegate, not from this
                    // method's parameters.
                    DeepL.Views.Browser.DeepLKeyboardHandler deepLKeyboardHandler_743_0 = CreateDeepLKeyboardHandler_775_3(iDeepLBrowser_743_0, concurrentStack_743_0, list_743_0);

                    if (Disposed_214_2)
                    {
                        throw new System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Views.Browser.DeepLKeyboardHandler\" instance anymore.");
                    }

                    _disposal_214_5.Push(concurrentStack_743_0);

                    Container_214_8.transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        Container_214_8.transientScopeDisposal_1_23.AddRange(list_743_0);
                    }
                    finally
                    {
                        _ = Container_214_8.transientScopeDisposalLock_1_24.Release();
                    }

                    return deepLKeyboardHandler_743_0;
                }
                catch (System.Exception ex_743_0)
                {
                    throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this
                        , ex_743_0
                        , concurrentStack_743_0
                        , list_743_0);
                }
                finally
                {
                    _ = System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
                    MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0
                        , ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                }
            }

            System.Func<DeepL.ViewModels.Browser.IDeepLBrowser, DeepL.Views.Browser.DeepLKeyboardHandler> func_969_0 = Create_CreateDeepLKeyboardHandlerExecutor_745_6;
            // The values from here down to the feature usage history are gathered mainly as inputs
            // to the app bridge built further down.
            DeepL.ViewModels.Theming.UiThemingViewModel uiThemingViewModel_973_0 = Container_214_8.GetContainerInstanceUiThemingViewModel_139_0();
            DeepL.Models.Oidc.CurrentUserFeatures currentUserFeatures_974_0 = Container_214_8.GetContainerInstanceCurrentUserFeatures_64_0();
            DeepL.Views.Ocr.DisplayScreenCaptureView displayScreenCaptureView_975_0 = Container_214_8.GetContainerInstanceDisplayScreenCaptureView_221_0();
            DeepL.ViewModels.Localization.Cultures cultures_976_0 = Container_214_8.GetContainerInstanceCultures_220_0();
            DeepL.Models.Oidc.CurrentUser currentUser_977_0 = Container_214_8.GetContainerInstanceCurrentUser_44_0();
            DeepL.Views.Oidc.DisplayOidcLogin displayOidcLogin_978_0 = Container_214_8.GetContainerInstanceDisplayOidcLogin_77_0();
            // Newly constructed for each browser, unlike the container instances around it.
            DeepL.ViewModels.Browser.IEmptyBrowserConfigurationHandling iEmptyBrowserConfigurationHandling_979_0
                = new DeepL.ViewModels.Browser.EmptyBrowserConfigurationHandling();
            DeepL.ViewModels.Browser.WebViewConfigurationProvider webViewConfigurationProvider_980_0
                = Container_214_8.GetContainerInstanceWebViewConfigurationProvider_223_0();
            DeepL.Utilities.Events.EventAggregator eventAggregator_981_0 = Container_214_8.GetContainerInstanceEventAggregator_61_0();

            // Builds the current identity from the three caller-supplied values captured from the
            // enclosing method, with its own tracking stack and list for each call.
            DeepL.Models.Oidc.Api.ICurrentIdentity Create_CreateICurrentIdentityExecutor_816_6()
            {
                System.Collections.Generic.List<object> list_816_0 = new System.Collections.Generic.List<object>();
                System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_816_0 = new System.Collections.Concurrent.ConcurrentStack<object>();

                if (Disposed_214_2)
                {
                    throw new System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Models.Oidc.Api.ICurrentIdentity\" instance anymore.");
                }

                try
                {
                    _ = System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);

                    // Uses the per-call collections created at the top of this local function, not
                    // the caller's stack. The identity's disposables are therefore registered with
                    // the scope and the container rather than with the browser's caller.
                    DeepL.Models.Oidc.Api.ICurrentIdentity iCurrentIdentity_816_0 = CreateICurrentIdentity_816_5(browserOptions_702_0, iOidcBrowserViewModel_702_1, window_702_2, concurrentStack_816_0, list_816_0);

                    if (Disposed_214_2)
                    {
                        throw new System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Models.Oidc.Api.ICurrentIdentity\" instance anymore.");
                    }

                    _disposal_214_5.Push(concurrentStack_816_0);

                    Container_214_8.transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        Container_214_8.transientScopeDisposal_1_23.AddRange(list_816_0);
                    }
                    finally
                    {
                        _ = Container_214_8.transientScopeDisposalLock_1_24.Release();
                    }

                    return iCurrentIdentity_816_0;
                }
                catch (System.Exception ex_816_0)
                {
                    throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this
                        , ex_816_0
                        , concurrentStack_816_0
                        , list_816_0);
                }
                finally
                {
                    _ = System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
                    MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0
                        , ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                }
            }

            // Wrapped in Lazy, so the identity is created only when its Value is first read. With
            // this constructor, Lazy runs the factory at most once even under concurrent access.
            // If the factory throws, that exception is cached and rethrown on later reads.
            System.Lazy<DeepL.Models.Oidc.Api.ICurrentIdentity> lazy_978_0 = new System.Lazy<DeepL.Models.Oidc.Api.ICurrentIdentity>(Create_CreateICurrentIdentityExecutor_816_6);

            // App-info counterpart of the identity factory above. It calls the app-info creation
            // method with the same captured values.
            DeepL.Models.App.IAppInfo Create_CreateIAppInfoExecutor_817_6()
            {
                System.Collections.Generic.List<object> list_817_0 = new System.Collections.Generic.List<object>();
                System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_817_0 = new System.Collections.Concurrent.ConcurrentStack<object>();

                if (Disposed_214_2)
                {
                    throw new System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Models.App.IAppInfo\" instance anymore.");
                }

                try
                {
                    _ = System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);

                    DeepL.Models.App.IAppInfo iAppInfo_817_0 = CreateIAppInfo_817_5(browserOptions_702_0, iOidcBrowserViewModel_702_1, window_702_2, concurrentStack_817_0, list_817_0);

                    if (Disposed_214_2)
                    {
                        throw new System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Models.App.IAppInfo\" instance anymore.");
                    }

                    _disposal_214_5.Push(concurrentStack_817_0);

                    Container_214_8.transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        Container_214_8.transientScopeDisposal_1_23.AddRange(list_817_0);
                    }
                    finally
                    {
                        _ = Container_214_8.transientScopeDisposalLock_1_24.Release();
                    }

                    return iAppInfo_817_0;
                }
                catch (System.Exception ex_817_0)
                {
                    throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this
                        , ex_817_0
                        , concurrentStack_817_0
                        , list_817_0);
                }
                finally
                {
                    _ = System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
                    MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0
                        , ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                }
            }

            // Paired with the identity lazy. If neither Value is ever read, neither factory runs
            // and nothing is added to the scope's disposal collections.
            System.Lazy<DeepL.Models.App.IAppInfo> lazy_979_0 = new System.Lazy<DeepL.Models.App.IAppInfo>(Create_CreateIAppInfoExecutor_817_6);
            // This redactor takes the two lazies above and is handed to the app bridge.
            DeepL.Models.Redact.IRedactor iRedactor_982_0
                = new DeepL.Models.Redact.Redactor(lazy_978_0, lazy_979_0);
            DeepL.ViewModels.Dialogs.DisplayExternalSites displayExternalSites_983_0 = Container_214_8.GetContainerInstanceDisplayExternalSites_134_0();
            DeepL.ViewModels.Clipboard.ClipboardReaderWriter clipboardReaderWriter_984_0 = Container_214_8.GetContainerInstanceClipboardReaderWriter_239_0();
            DeepL.Utilities.Native.INativeMethods iNativeMethods_985_0 = new DeepL.Utilities.Native.NativeMethods();
            DeepL.Models.Browser.IFooterTextProvider iFooterTextProvider_986_0 = new DeepL.Models.Browser.FooterTextProvider();
            // The post-processor shares the user-features instance with the app bridge and takes
            // the footer text provider built just above.
            DeepL.Models.Browser.ITextPostProcessor iTextPostProcessor_987_0
                = new DeepL.Models.Browser.TextPostProcessor(currentUserFeatures_974_0, iFooterTextProvider_986_0);
            // Callers get the logging decorator, which wraps the real paster. The same clipboard
            // object fills both of the paster's first two parameters, and both layers receive the
            // same logger.
            DeepL.Models.Browser.ITextPaster iTextPaster_993_0
                = new DeepL.Models.Browser.TextPasterLoggingDecorator(new DeepL.Models.Browser.TextPaster(clipboardReaderWriter_984_0, clipboardReaderWriter_984_0
                    , iNativeMethods_985_0, iTextPostProcessor_987_0, logger_969_0), logger_969_0);
            DeepL.Views.Preferences.DisplayPreferencesView displayPreferencesView_994_0 = Container_214_8.GetContainerInstanceDisplayPreferencesView_137_0();
            DeepL.Views.FeaturesModal.DisplayFeaturesModalView displayFeaturesModalView_995_0 = Container_214_8.GetContainerInstanceDisplayFeaturesModalView_224_0();
            DeepL.ViewModels.FeaturesModal.FeaturesModalReadState featuresModalReadState_996_0 = Container_214_8.GetContainerInstanceFeaturesModalReadState_225_0();
            DeepL.ViewModels.MainWindow.ManageMainWindow manageMainWindow_997_0 = Container_214_8.GetContainerInstanceManageMainWindow_51_0();
            // The app bridge receives this concrete identity from the container. The lazily built
            // identity values go only to the two redactors.
            DeepL.Models.Oidc.CurrentIdentity currentIdentity_998_0 = Container_214_8.GetContainerInstanceCurrentIdentity_76_0();
            DeepL.ViewModels.Installer.InstallationDateProvider installationDateProvider_999_0
                = Container_214_8.GetContainerInstanceInstallationDateProvider_159_0();
            DeepL.Models.Oidc.CurrentProCountryState currentProCountryState_1000_0
                = Container_214_8.GetContainerInstanceCurrentProCountryState_226_0();
            DeepL.Views.Oidc.DisplayOidcSignUp displayOidcSignUp_1001_0 = Container_214_8.GetContainerInstanceDisplayOidcSignUp_231_0();
            DeepL.ViewModels.MainWindow.MainWindowActivationObserver mainWindowActivationObserver_1002_0
                = Container_214_8.GetContainerInstanceMainWindowActivationObserver_52_0();
            DeepL.ViewModels.MainWindow.MainWindowMinimizedObserver mainWindowMinimizedObserver_1003_0
                = Container_214_8.GetContainerInstanceMainWindowMinimizedObserver_232_0();
            DeepL.Persistence.FeatureUsageHistory.FeatureUsageHistory featureUsageHistory_1004_0
                = Container_214_8.GetContainerInstanceFeatureUsageHistory_68_0();

            // A second identity factory that calls the same creation method as the first. It backs
            // the lazy for the second redactor, so the two redactors do not share a Lazy.
            DeepL.Models.Oidc.Api.ICurrentIdentity Create_CreateICurrentIdentityExecutor_817_6()
            {
                System.Collections.Generic.List<object> list_817_0 = new System.Collections.Generic.List<object>();
                System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_817_0 = new System.Collections.Concurrent.ConcurrentStack<object>();

                if (Disposed_214_2)
                {
                    throw new System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Models.Oidc.Api.ICurrentIdentity\" instance anymore.");
                }

                try
                {
                    _ = System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);

                    DeepL.Models.Oidc.Api.ICurrentIdentity iCurrentIdentity_817_0 = CreateICurrentIdentity_816_5(browserOptions_702_0, iOidcBrowserViewModel_702_1, window_702_2, concurrentStack_817_0, list_817_0);

                    if (Disposed_214_2)
                    {
                        throw new System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Models.Oidc.Api.ICurrentIdentity\" instance anymore.");
                    }

                    _disposal_214_5.Push(concurrentStack_817_0);

                    Container_214_8.transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        Container_214_8.transientScopeDisposal_1_23.AddRange(list_817_0);
                    }
                    finally
                    {
                        _ = Container_214_8.transientScopeDisposalLock_1_24.Release();
                    }

                    return iCurrentIdentity_817_0;
                }
                catch (System.Exception ex_817_0)
                {
                    throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this
                        , ex_817_0
                        , concurrentStack_817_0
                        , list_817_0);
                }
                finally
                {
                    _ = System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
                    MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0
                        , ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                }
            }

            System.Lazy<DeepL.Models.Oidc.Api.ICurrentIdentity> lazy_999_0 = new System.Lazy<DeepL.Models.Oidc.Api.ICurrentIdentity>(Create_CreateICurrentIdentityExecutor_817_6);

            // Same pairing for app info: a separate factory and Lazy for the second redactor.
            DeepL.Models.App.IAppInfo Create_CreateIAppInfoExecutor_818_6()
            {
                System.Collections.Generic.List<object> list_818_0 = new System.Collections.Generic.List<object>();
                System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_818_0 = new System.Collections.Concurrent.ConcurrentStack<object>();

                if (Disposed_214_2)
                {
                    throw new System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Models.App.IAppInfo\" instance anymore.");
                }

                try
                {
                    _ = System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);

                    DeepL.Models.App.IAppInfo iAppInfo_818_0 = CreateIAppInfo_817_5(browserOptions_702_0, iOidcBrowserViewModel_702_1, window_702_2, concurrentStack_818_0, list_818_0);

                    if (Disposed_214_2)
                    {
                        throw new System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Models.App.IAppInfo\" instance anymore.");
                    }

                    _disposal_214_5.Push(concurrentStack_818_0);

                    Container_214_8.transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        Container_214_8.transientScopeDisposal_1_23.AddRange(list_818_0);
                    }
                    finally
                    {
                        _ = Container_214_8.transientScopeDisposalLock_1_24.Release();
                    }

                    return iAppInfo_818_0;
                }
                catch (System.Exception ex_818_0)
                {
                    throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this
                        , ex_818_0
                        , concurrentStack_818_0
                        , list_818_0);
                }
                finally
                {
                    _ = System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
                    MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0
                        , ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                }
            }

            System.Lazy<DeepL.Models.App.IAppInfo> lazy_1000_0
                = new System.Lazy<DeepL.Models.App.IAppInfo>(Create_CreateIAppInfoExecutor_818_6);
            // Separate from the redactor passed to the app bridge; this one is used only by the
            // JavaScript logger.
            DeepL.Models.Redact.IRedactor iRedactor_1005_0
                = new DeepL.Models.Redact.Redactor(lazy_999_0, lazy_1000_0);
            DeepL.ViewModels.Routing.ServerInformation serverInformation_1006_0 = Container_214_8.GetContainerInstanceServerInformation_33_0();
            DeepL.Utilities.Environment.RunMode runMode_1007_0 = Container_214_8.GetContainerInstanceRunMode_162_0();
            // Combines the shared logger, the second redactor, server information and run mode.
            DeepL.ViewModels.Browser.IJavaScriptLogger iJavaScriptLogger_1008_0
                = new DeepL.ViewModels.Browser.JavaScriptLogger(logger_969_0, iRedactor_1005_0, serverInformation_1006_0
                    , runMode_1007_0);
            // The logger goes in through a property initializer, so it is set only after the
            // constructor has run.
            DeepL.ViewModels.Browser.IFunctionScriptFormatter iFunctionScriptFormatter_1009_0
                = new DeepL.ViewModels.Browser.FunctionScriptFormatter(){Logger = logger_969_0};
            DeepL.Utilities.UiTest.UiTestManager uiTestManager_1010_0 = Container_214_8.GetContainerInstanceUiTestManager_97_0();
            // Takes twenty-two constructor arguments plus five initializer properties. The
            // properties are assigned after the constructor returns, so the constructor body
            // cannot rely on the feature usage history, JavaScript logger, logger, script
            // formatter or UI test manager.
            DeepL.ViewModels.Browser.EmptyAppBridge emptyAppBridge_1016_0 = new DeepL.ViewModels.Browser.EmptyAppBridge(uiThemingViewModel_973_0
                , currentUserFeatures_974_0, displayScreenCaptureView_975_0, cultures_976_0, currentUser_977_0
                , displayOidcLogin_978_0, iEmptyBrowserConfigurationHandling_979_0, webViewConfigurationProvider_980_0
                , eventAggregator_981_0, iRedactor_982_0, displayExternalSites_983_0, iTextPaster_993_0
                , displayPreferencesView_994_0, displayFeaturesModalView_995_0, featuresModalReadState_996_0
                , manageMainWindow_997_0, currentIdentity_998_0, installationDateProvider_999_0, currentProCountryState_1000_0
                , displayOidcSignUp_1001_0, mainWindowActivationObserver_1002_0, mainWindowMinimizedObserver_1003_0)
            {FeatureUsageHistory = featureUsageHistory_1004_0, JavaScriptLogger = iJavaScriptLogger_1008_0
                , Logger = logger_969_0, FunctionScriptFormatter = iFunctionScriptFormatter_1009_0
                , UiTestManager = uiTestManager_1010_0};
            DeepL.ViewModels.Browser.EmptyAppBridge emptyAppBridge_973_0 = emptyAppBridge_1016_0;
            // Pushed onto the caller's stack before the browser, so popping that stack yields the
            // browser first and the bridge second.
            concurrentStack_702_3.Push(emptyAppBridge_973_0);
            DeepL.Views.Dialogs.DisplayChooseFileDialog displayChooseFileDialog_1017_0
                = Container_214_8.GetContainerInstanceDisplayChooseFileDialog_623_0();
            DeepL.Views.Dialogs.DisplayFolderDialog displayFolderDialog_1018_0
                = Container_214_8.GetContainerInstanceDisplayFolderDialog_624_0();
            DeepL.Views.Dialogs.DisplaySaveFileDialog displaySaveFileDialog_1019_0
                = Container_214_8.GetContainerInstanceDisplaySaveFileDialog_625_0();
            // The three dialog services go in through property initializers, not constructor
            // arguments.
            DeepL.Views.Browser.IDeepLDialogHandler iDeepLDialogHandler_1020_0
                = new DeepL.Views.Browser.DeepLDialogHandler(){ChooseFileDialog = displayChooseFileDialog_1017_0
                , DisplayFolderDialog = displayFolderDialog_1018_0, DisplaySaveFileDialog = displaySaveFileDialog_1019_0};
            DeepL.ViewModels.Browser.Configuration.BrowserDeveloperToolsAvailable
                browserDeveloperToolsAvailable_1021_0 = Container_214_8.GetContainerInstanceBrowserDeveloperToolsAvailable_250_0();

            // The parameter order flips here: the delegate takes the window and then the forms
            // host, but the creation call receives the host first.
            DeepL.Views.Browser.DeepLFocusHandler Create_CreateDeepLFocusHandlerExecutor_746_7(System.Windows.Window window_744_0
                , System.Windows.Forms.Integration.WindowsFormsHost windowsFormsHost_744_1)
            {
                System.Collections.Generic.List<object> list_744_0 = new System.Collections.Generic.List<object>();
                System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_744_0 = new System.Collections.Concurrent.ConcurrentStack<object>();

                if (Disposed_214_2)
                {
                    throw new System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Views.Browser.DeepLFocusHandler\" instance anymore.");
                }

                try
                {
                    _ = System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);

                    // If creation throws, the partially filled stack and list still go to the
                    // dispose helper in the catch block below.
                    DeepL.Views.Browser.DeepLFocusHandler deepLFocusHandler_744_0 = CreateDeepLFocusHandler_776_4(windowsFormsHost_744_1, window_744_0, concurrentStack_744_0, list_744_0);

                    if (Disposed_214_2)
                    {
                        throw new System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Views.Browser.DeepLFocusHandler\" instance anymore.");
                    }

                    _disposal_214_5.Push(concurrentStack_744_0);

                    Container_214_8.transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        Container_214_8.transientScopeDisposal_1_23.AddRange(list_744_0);
                    }
                    finally
                    {
                        _ = Container_214_8.transientScopeDisposalLock_1_24.Release();
                    }

                    return deepLFocusHandler_744_0;
                }
                catch (System.Exception ex_744_0)
                {
                    throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this
                        , ex_744_0
                        , concurrentStack_744_0
                        , list_744_0);
                }
                finally
                {
                    _ = System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
                    MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0
                        , ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                }
            }

            // Each call of this delegate yields a new focus handler. The browser receives the
            // delegate through its WebViewFocusHandlerFactory property rather than its
            // constructor.
            System.Func<System.Windows.Window, System.Windows.Forms.Integration.WindowsFormsHost
                , DeepL.Views.Browser.DeepLFocusHandler> func_1006_0 = Create_CreateDeepLFocusHandlerExecutor_746_7;
            // The time source and app info come from the container and are set on the browser
            // through initializers.
            DeepL.Utilities.DateDateTimeSource dateDateTimeSource_1022_0 = Container_214_8.GetContainerInstanceDateDateTimeSource_116_0();
            DeepL.ViewModels.App.AppInfo appInfo_1023_0 = Container_214_8.GetContainerInstanceAppInfo_45_0();
            // The constructor gets the caller's view model, window and options, the two factory
            // delegates, the bridge and the dialog handler. The focus-handler factory, time
            // source, app info and activation observer arrive through initializers after the
            // constructor has run. The activation observer is the same container instance given to
            // the bridge.
            DeepL.Views.Oidc.Browser.OidcDeepLBrowser oidcDeepLBrowser_1024_0 = new DeepL.Views.Oidc.Browser.OidcDeepLBrowser(iOidcBrowserViewModel_702_1
                , window_702_2, browserOptions_702_0, cefWrapper_967_0, iInstanceProxyHandlingViewModel_968_0
                , logger_969_0, dispatcherSchedulerOwner_970_0, func_968_0, iAppSpecificResourcesProvider_972_0
                , func_969_0, emptyAppBridge_973_0, iDeepLDialogHandler_1020_0, browserDeveloperToolsAvailable_1021_0)
            {WebViewFocusHandlerFactory = func_1006_0, DateTimeSource = dateDateTimeSource_1022_0, AppInfoViewModel = appInfo_1023_0
                , MainWindowActivationObserver = mainWindowActivationObserver_1002_0};
            DeepL.Views.Oidc.Browser.OidcDeepLBrowser oidcDeepLBrowser_975_0 = oidcDeepLBrowser_1024_0;
            // Pushed only after construction and all initializers succeed. If anything above
            // throws after the bridge push, the bridge is on the caller's stack but the browser is
            // not.
            concurrentStack_702_3.Push(oidcDeepLBrowser_975_0);
            // Returns the same instance that was just pushed, so the caller's stack also tracks
            // the browser it receives.
            return oidcDeepLBrowser_975_0;
        }
    }
}
