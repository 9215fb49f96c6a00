/*
 * Assembles the application's dependency container and gives out its root objects. Attributes on
 * the partial Container choose constructors and implementations, name the factory methods
 * CreateApp, CreateAppRemovalContext, CreateAbManageChoosers and CreateInstallationSourceManager,
 * and list types marked for initialization. Two hand-written iterators supply the pages of the
 * mini window and the set of app bridges. They fetch shared instances through the container's
 * getters and build the remaining objects inline. ContainerAdapter creates the container once from
 * settings, program and arguments, forwards three factory calls to it, and ends it through a
 * composite disposable when the app exits.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Reactive.Disposables;
using DeepL.ViewModels.B2B;
using DeepL.ViewModels.Browser;
using DeepL.ViewModels.Clipboard;
using DeepL.ViewModels.Dialogs;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.DocTrans;
using DeepL.ViewModels.FeaturesModal;
using DeepL.ViewModels.FeaturesModal.Display;
using DeepL.ViewModels.Installer;
using DeepL.ViewModels.Localization;
using DeepL.ViewModels.MainWindow;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.MiniDeepL;
using DeepL.ViewModels.MiniDeepL.QuickTranslate;
using DeepL.ViewModels.MiniDeepL.QuickTranslate.Copy;
using DeepL.ViewModels.MiniDeepL.QuickTranslate.Replace;
using DeepL.ViewModels.MiniDeepL.QuickTranslate.TargetLanguage;
using DeepL.ViewModels.MiniDeepL.QuickTranslate.ToWeb;
using DeepL.ViewModels.MiniDeepL.QuickTranslate.Translation;
using DeepL.ViewModels.MiniDeepL.QuickWrite;
using DeepL.ViewModels.Notifications;
using DeepL.ViewModels.Ocr.Display;
using DeepL.ViewModels.Oidc;
using DeepL.ViewModels.Oidc.Display;
using DeepL.ViewModels.Preferences.Display;
using DeepL.ViewModels.Routing;
using DeepL.ViewModels.Settings;
using DeepL.ViewModels.Theming;
using DeepL.ViewModels.Translator;
using DeepL.ViewModels.Write;
using DeepL.Models;
using DeepL.Models.App;
using DeepL.Models.B2B;
using DeepL.Models.Browser;
using DeepL.Models.Cryptography;
using DeepL.Models.FeatureGates;
using DeepL.Models.FeatureUsageHistory;
using DeepL.Models.Localization;
using DeepL.Models.NativeMessaging;
using DeepL.Models.Configuration;
using DeepL.Models.Oidc;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Redact;
using DeepL.Persistence.FeatureUsageHistory;
using DeepL.Rpc.Statistics;
using DeepL.Utilities;
using DeepL.Utilities.BrExt;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Native;
using DeepL.Utilities.Security;
using DeepL.Utilities.UiTest;
using DeepL.Utilities.WindowsToast;
using DeepL.Utilities.Program;
using DeepL.Views;
using DeepL.Views.Browser.Initialization;
using DeepL.Views.Helper;
using DeepL.Views.MiniDeepL;
using DeepL.Views.MiniDeepL.QuickTranslate;
using DeepL.Views.MiniDeepL.QuickTranslate.Nudge;
using DeepL.Views.MiniDeepL.QuickWrite;
using DeepL.Views.MiniDeepL.QuickWrite.Nudge;
using DeepL.Views.SleepMode;
using MrMeeseeks.DIE;
using MrMeeseeks.DIE.Configuration.Attributes;
using MrMeeseeks.ResXToViewModelGenerator;
using EmptyAppBridge = DeepL.ViewModels.Browser.EmptyAppBridge;

namespace DeepL.DI
{
    [ConstructorChoice(typeof(ProcessInfo), typeof(int))]
    [ConstructorChoice(typeof(TimeSpan))]
    [ImplementationChoice(typeof(Utilities.Logging.ILogger), typeof(Logger))]
    [ImplementationChoice(typeof(ICryptography), typeof(HybridCryptographyAesGcm))]
    [CreateFunction(typeof(App), "CreateApp")]
    [CreateFunction(typeof(IAppRemovalContext), "CreateAppRemovalContext")]
    [CreateFunction(typeof(Models.ABExperimentation.IAbManageChoosers), "CreateAbManageChoosers")]
    [CreateFunction(typeof(IInstallationSourceManager), "CreateInstallationSourceManager")]
    [ContainerInstanceImplementationAggregation(typeof(CurrentTextsViewModel))]
    [InitializedInstances(
        // App.xaml
        typeof(InitializeLoginTrigger),
        typeof(CefLibraryLoader),
        typeof(Utilities.Performance.OpenTelemetryPerformanceTransactionManager),
        typeof(CultureInfoSettingsViewModel),
        typeof(FeatureGatesManager),
        typeof(WakeUpObserver), // Needs to be initialized
        //MainWindow.xaml
        typeof(ViewModels.B2B.BlockUsage.BlockUsageListener),
        typeof(TranslatorShortcutObserver),
        typeof(RewriteShortcutObserver),
        typeof(DocTransShortcutObserver),
        typeof(SystemNotificationsListener),
        typeof(OidcNotifier),
        typeof(MainWindowHideAssistantTrigger),
        typeof(NativeMessagingCommunication),
        typeof(NativeMessagingConnectionListener)
    )]
    sealed partial class Container
    {
        private sealed partial class DIE_DefaultTransientScope
        {
            /// <summary>
            /// Yields exactly two pages, the QuickWrite page first and then the QuickTranslate
            /// page. Because this is an iterator, each page's dependencies are fetched only when
            /// enumeration reaches that page. A consumer that stops after the first page never
            /// resolves any of the QuickTranslate view models.
            /// </summary>
            private IEnumerable<IMiniDeepLPage>
                CreateMultiIEnumerable_789_3(IMiniDeepLViewModel iMiniDeepLViewModel, ConcurrentStack<object> concurrentStack_789_1, List<object> list_789_2)
            {
                var quickWritePageViewModel = GetScopeInstanceQuickWriteMiniDeepLPageViewModel_822_1(iMiniDeepLViewModel);
                // The nudge comes through Container_214_8 rather than this scope, but it is keyed
                // by the same mini view model as the page view model above it.
                var quickWriteNudge = Container_214_8.GetContainerInstanceDisplayQuickWriteNudge_823_1(iMiniDeepLViewModel);
                yield return new QuickWriteMiniDeepLPage(quickWritePageViewModel, quickWriteNudge);

                var quickTranslatePageViewModel = GetScopeInstanceQuickTranslateMiniDeepLPageViewModel_833_1(iMiniDeepLViewModel);
                var targetLanguageViewModel = GetScopeInstanceQuickTranslateTargetLanguageViewModel_834_1(iMiniDeepLViewModel);
                // Unlike the scope getters around it, this getter takes no view model argument.
                // CurrentTextsViewModel is also the type named in the container-instance
                // aggregation attribute on Container.
                var currentTextsViewModel = Container_214_8.GetContainerInstanceCurrentTextsViewModel_40_0();
                var translationViewModel = GetScopeInstanceQuickTranslateTranslationViewModel_835_1(iMiniDeepLViewModel);
                var copyViewModel = GetScopeInstanceQuickTranslateCopyViewModel_836_1(iMiniDeepLViewModel);
                var toWebViewModel = GetScopeInstanceQuickTranslateToWebViewModel_837_1(iMiniDeepLViewModel);
                var replaceViewModelFactory = GetScopeInstanceQuickTranslateReplaceViewModelFactory_838_1(iMiniDeepLViewModel);
                var blockedForLegalReasonsViewModel = GetScopeInstanceMiniDeepLBlockedForLegalReasonsViewModel_839_1(iMiniDeepLViewModel);
                // Seven view models and the mini view model go through the constructor.
                // BlockedForLegalReasonsViewModel is set by the object initializer, so it is
                // assigned only after construction.
                var quickTranslatePageContext = new QuickTranslateMiniDeepLPageContext(quickTranslatePageViewModel,
                    targetLanguageViewModel, currentTextsViewModel, translationViewModel, copyViewModel,
                    toWebViewModel, replaceViewModelFactory, iMiniDeepLViewModel)
                {
                    BlockedForLegalReasonsViewModel = blockedForLegalReasonsViewModel
                };
                var quickTranslateNudge = Container_214_8.GetContainerInstanceDisplayQuickTranslateNudge_824_1(iMiniDeepLViewModel);
                yield return new QuickTranslateMiniDeepLPage(quickTranslatePageContext, quickTranslateNudge);
            }
        }

        /// <summary>
        /// Yields four bridges in a fixed order: text translator, the inline EmptyAppBridge,
        /// document translation and write. Only EmptyAppBridge and its helpers are built here, so
        /// every enumeration constructs a fresh EmptyAppBridge, fresh Redactors, a fresh paster
        /// chain and a fresh JavaScriptLogger.
        /// </summary>
        private IEnumerable<IAppBridge> CreateMultiIEnumerable_170_2(
            ConcurrentStack<object> concurrentStack_170_0, List<object> list_170_1)
        {
            yield return GetContainerInstanceTextTranslatorBridge_132_0();

            var uiThemingViewModel = GetContainerInstanceUiThemingViewModel_139_0();
            var currentUserFeatures = GetContainerInstanceCurrentUserFeatures_64_0();
            var displayScreenCaptureView = GetContainerInstanceDisplayScreenCaptureView_221_0();
            var cultures = GetContainerInstanceCultures_220_0();
            var currentUser = GetContainerInstanceCurrentUser_44_0();
            var displayOidcLogin = GetContainerInstanceDisplayOidcLogin_77_0();
            var emptyBrowserConfigurationHandling = new EmptyBrowserConfigurationHandling();
            var webViewConfigurationProvider = GetContainerInstanceWebViewConfigurationProvider_223_0();
            var eventAggregator = GetContainerInstanceEventAggregator_61_0();
            // Each Lazy runs ResolveCurrentIdentity or ResolveAppInfo only when its Value is first
            // read. This means building the Redactor does not resolve the identity or app info.
            var redactor = new Redactor(new Lazy<ICurrentIdentity>(ResolveCurrentIdentity),
                new Lazy<IAppInfo>(ResolveAppInfo));
            var displayExternalSites = GetContainerInstanceDisplayExternalSites_134_0();
            var clipboardReaderWriter = GetContainerInstanceClipboardReaderWriter_239_0();
            var nativeMethods = new NativeMethods();
            var footerTextProvider = new FooterTextProvider();
            // The post-processor receives the same currentUserFeatures instance that the bridge
            // gets, together with a new footer provider.
            var textPostProcessor = new TextPostProcessor(currentUserFeatures, footerTextProvider);
            var logger = GetContainerInstanceLogger_34_0();
            // TextPaster is wrapped by the logging decorator, and both receive the same logger.
            // clipboardReaderWriter fills two separate constructor parameters.
            var textPaster = new TextPasterLoggingDecorator(
                new TextPaster(clipboardReaderWriter, clipboardReaderWriter, nativeMethods, textPostProcessor, logger),
                logger);
            var displayPreferencesView = GetContainerInstanceDisplayPreferencesView_137_0();
            var displayFeaturesModalView = GetContainerInstanceDisplayFeaturesModalView_224_0();
            var featuresModalReadState = GetContainerInstanceFeaturesModalReadState_225_0();
            var manageMainWindow = GetContainerInstanceManageMainWindow_51_0();
            var currentIdentity = GetContainerInstanceCurrentIdentity_76_0();
            var installationDateProvider = GetContainerInstanceInstallationDateProvider_159_0();
            var currentProCountryState = GetContainerInstanceCurrentProCountryState_226_0();
            var displayOidcSignUp = GetContainerInstanceDisplayOidcSignUp_231_0();
            var mainWindowActivationObserver = GetContainerInstanceMainWindowActivationObserver_52_0();
            var mainWindowMinimizedObserver = GetContainerInstanceMainWindowMinimizedObserver_232_0();
            var featureUsageHistory = GetContainerInstanceFeatureUsageHistory_68_0();
            // A second Redactor with the same lazy arguments, used only by the JavaScriptLogger.
            // The bridge's own redactor is a separate instance.
            var loggerRedactor = new Redactor(new Lazy<ICurrentIdentity>(ResolveCurrentIdentity),
                new Lazy<IAppInfo>(ResolveAppInfo));
            var serverInformation = GetContainerInstanceServerInformation_33_0();
            var runMode = GetContainerInstanceRunMode_162_0();
            var javaScriptLogger = new JavaScriptLogger(logger, loggerRedactor, serverInformation, runMode);
            // Logger is assigned through a property rather than the constructor.
            var functionScriptFormatter = new FunctionScriptFormatter { Logger = logger };
            var uiTestManager = GetContainerInstanceUiTestManager_97_0();

            // Twenty-two dependencies go through the constructor. The five set in the initializer
            // are assigned only after the constructor has run.
            IAppBridge emptyAppBridge = new EmptyAppBridge(uiThemingViewModel, currentUserFeatures,
                displayScreenCaptureView, cultures, currentUser, displayOidcLogin, emptyBrowserConfigurationHandling,
                webViewConfigurationProvider, eventAggregator, redactor, displayExternalSites, textPaster,
                displayPreferencesView, displayFeaturesModalView, featuresModalReadState, manageMainWindow,
                currentIdentity, installationDateProvider, currentProCountryState, displayOidcSignUp,
                mainWindowActivationObserver, mainWindowMinimizedObserver)
            {
                FeatureUsageHistory = featureUsageHistory,
                JavaScriptLogger = javaScriptLogger,
                Logger = logger,
                FunctionScriptFormatter = functionScriptFormatter,
                UiTestManager = uiTestManager
            };
            // Only this inline-built bridge is pushed onto concurrentStack_170_0, not the bridges
            // from container getters. The push happens before the yield, so the bridge is recorded
            // even if the consumer stops right after receiving it.
            concurrentStack_170_0.Push(emptyAppBridge);
            yield return emptyAppBridge;

            // Document translation and write bridges come last. They are created only if
            // enumeration continues past the empty bridge.
            yield return GetContainerInstanceDocTransBridge_213_0();

            yield return GetContainerInstanceWriteBridge_146_0();
        }
    }

    /// <summary>
    /// Owns the single Container for the process and exposes only the three factory methods the
    /// program needs. It passes itself into the container and takes part in app-exit disposal
    /// through IDisposeOnAppExit.
    /// </summary>
    public class ContainerAdapter : IDisposeOnAppExit
    {
        /// <summary>
        /// Makes Dispose idempotent: set once and never cleared.
        /// </summary>
        private bool isDisposed;

        private readonly Container container;

        /// <summary>
        /// Holds the container so that disposing this collection ends it.
        /// </summary>
        private readonly CompositeDisposable disposables = new();

        public ContainerAdapter(IOriginalSettings propertiesSettings, IProgram program,
            IProgramArguments programArguments)
        {
            // The adapter hands itself to the container along with the settings, program and
            // arguments. The container is tied to disposables through DisposeLaterBy, and the
            // value it returns is the stored container.
            container = Container.DIE_CreateContainer(propertiesSettings, program, programArguments, this)
                .DisposeLaterBy(disposables);
        }

        /// <summary>
        /// Delegates to the container's CreateApp factory declared by the attribute on Container.
        /// </summary>
        public App CreateApp()
        {
            return container.CreateApp();
        }

        /// <summary>
        /// Delegates to the container's CreateAppRemovalContext factory. CreateAbManageChoosers is
        /// declared on Container as well but is not forwarded here.
        /// </summary>
        public IAppRemovalContext CreateAppRemovalContext()
        {
            return container.CreateAppRemovalContext();
        }

        /// <summary>
        /// Delegates to the container's CreateInstallationSourceManager factory.
        /// </summary>
        public IInstallationSourceManager CreateInstallationSourceManager()
        {
            return container.CreateInstallationSourceManager();
        }

        public void Dispose()
        {
            // This is the only caller shown, so the disposing argument is always true here.
            Dispose(true);
        }

        private void Dispose(bool disposing)
        {
            // A second or later call returns without doing anything.
            if (isDisposed)
            {
                return;
            }

            // The flag is set before disposables are released. A call that re-enters Dispose while
            // disposal is in progress therefore returns at the guard instead of disposing twice.
            isDisposed = true;
            
            if (disposing)
            {
                // Disposing the CompositeDisposable disposes every item it holds, which includes
                // the container registered in the constructor.
                disposables.Dispose();
            }
        }
    }
}
