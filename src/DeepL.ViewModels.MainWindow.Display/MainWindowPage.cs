/*
 * Pages of the main window that callers can request.
 */
namespace DeepL.ViewModels.MainWindow.Display;

public enum MainWindowPage
{
    Translator,
    Write,
    WriteTranslated,
    DocTrans,
    ImageTranslation,
    TranslationHistory,
    Settings,
    AccountSettings,
    About,
    Welcome,
    CloudHome,
    OidcPage,
    SignInOut,
    AogDefault,
    /// <summary>
    /// These aliases have the same underlying values as Translator and TranslationHistory, so they
    /// compare equal to them.
    /// </summary>
    Translation = Translator,
    History = TranslationHistory,
}
