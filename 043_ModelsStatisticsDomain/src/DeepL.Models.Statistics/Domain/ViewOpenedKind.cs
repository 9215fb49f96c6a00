namespace DeepL.Models.Statistics.Domain;

public enum ViewOpenedKind
{
    Unspecified,
    Translator,
    DocTrans,
    Settings,
    Login,
    OnboardingWizard,
    OnboardingLogin,
    OnboardingFeatures,
    OnboardingDocumentTranslator,
    ProxyUserCredentials,
    Favorites,
    History,
    CaptureScreen,
    PdfConsent,
    UpdateNotification,
    FeaturesModal,
    SignUpWebView,
    Write,
    ImageTranslator,
    LoginWall,
    InactiveSubscriptionWarning,
    Assistant,
    FeatureIntroduction
}
