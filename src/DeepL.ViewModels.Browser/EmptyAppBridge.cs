/*
 * App bridge that does nearly nothing of its own. It passes empty strings as its first two base
 * arguments, reports an empty browser id and the ApiErrorWebView kind, and hands the base class
 * the no-op configuration storage in place of a real one. Its init script is empty and its
 * initialization hook does nothing, so all behaviour comes from the base class and the injected
 * services. Note that the base call passes the configuration provider before the empty
 * configuration handling, which is the reverse of this constructor's parameter order.
 */
using DeepL.Models.Browser;
using DeepL.Models.Localization;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Redact;
using DeepL.Models.Statistics.Domain;
using DeepL.Utilities.DI;
using DeepL.Utilities.Events;
using DeepL.Utilities.Logging;
using DeepL.Utilities.UiTest;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.FeaturesModal.Display;
using DeepL.ViewModels.Installer;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.Oidc.Display;
using DeepL.ViewModels.Ocr.Display;
using DeepL.ViewModels.Preferences.Display;
using DeepL.ViewModels.Theming;


namespace DeepL.ViewModels.Browser
{
    public sealed class EmptyAppBridge : AbstractAppBridge
    {
        public override string BrowserId => string.Empty;

        /// <summary>
        /// Every view-opened event reported through this bridge is attributed to ApiErrorWebView.
        /// </summary>
        protected override ViewOpenedKind ViewOpenedKind => ViewOpenedKind.ApiErrorWebView;

        public EmptyAppBridge(IUiThemingViewModel uiThemingViewModel,
                              ICurrentUserFeatures currentUserFeatures,
                              IDisplayScreenCaptureView displayScreenCaptureView,
                              ICultures cultures,
                              ICurrentUser currentUser, IDisplayOidcLogin displayOidcLogin,
                              IEmptyBrowserConfigurationHandling emptyBrowserConfigurationHandling,
                              IWebViewConfigurationProvider webViewConfigurationProvider,
                              IEventPublisher eventPublisher,
                              IRedactor redactor,
                              IDisplayExternalSitesForBrowser displayExternalSitesForBrowser,
                              ITextPaster textPaster,
                              IDisplayPreferencesView displayPreferencesView,
                              IDisplayFeaturesModalView displayFeaturesModalView,
                              IFeaturesModalReadState featuresModalReadState,
                              ISwitchMainWindowPage switchMainWindowPage,
                              ICurrentIdentity currentIdentity,
                              IInstallationDateProvider installationDateProvider,
                              ISetCurrentProCountryState setCurrentProCountryState,
                              IDisplayOidcSignUp displaySignUp,
                              IMainWindowActivationObserver mainWindowActivationObserver,
                              IMainWindowMinimizedObserver mainWindowMinimizedObserver)
            : base(string.Empty, string.Empty, uiThemingViewModel, currentUserFeatures, displayScreenCaptureView, cultures, currentUser, displayOidcLogin, webViewConfigurationProvider, emptyBrowserConfigurationHandling, eventPublisher, redactor, displayExternalSitesForBrowser, textPaster, displayPreferencesView, displayFeaturesModalView, featuresModalReadState, switchMainWindowPage, currentIdentity, installationDateProvider, setCurrentProCountryState, displaySignUp, mainWindowActivationObserver, mainWindowMinimizedObserver)
        {
        }

        /// <summary>
        /// An empty script means ExecuteInitScriptAsync sends nothing to the page for this bridge.
        /// </summary>
        protected override string BuildJavaScriptInit()
        {
            return string.Empty;
        }

        /// <summary>
        /// Nothing extra happens when the page reports it is ready.
        /// </summary>
        protected override void OnAppBrowserInitialized()
        {
        }
    }
}
