using System.Globalization;
using DeepL.Models.DocTrans;
using DeepL.Models.Theming;

namespace DeepL.Models.OptionsHandling;

public interface IInstancePreferencesHandling
{
    // The translate shortcut opens the Quick Translate popup (otherwise the main window).
    bool UseMiniDeepLOnShortcut { get; set; }
    bool UseAppOnShortcut { get; set; }
    // An empty selection under the translate shortcut does nothing (otherwise it opens the main window).
    bool ShouldIgnoreEmptyShortcut { get; set; }

    bool UseAssistant { get; set; }
    IObservable<bool> ObserveAssistantChanges { get; }

    CultureInfo[] SuggestedTargetLanguagesForComprehension { get; set; }
    IObservable<CultureInfo[]> ObserveSuggestedTargetLanguagesForComprehensionChanges { get; }

    // null: the operating system's language
    CultureInfo? SelectedUiLanguage { get; set; }
    UiTheme UserUiTheme { get; set; }

    string DocTransSaveFolder { get; set; }
    DocTransSaveFolderStrategy DocTransSaveFolderStrategy { get; set; }

    CultureInfo[] ScreenCaptureLanguages { get; set; }
    string ImageTranslationLastSourceLanguage { get; set; }
    string ImageTranslationLastTargetLanguage { get; set; }
}
