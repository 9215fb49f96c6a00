/*
 * Holds the preferences nested under Options.InstancePreferences, so they are saved with the
 * settings file. The initializers are the values a fresh settings file starts with; flags without
 * one start false.
 */
using DeepL.Models.DocTrans;
using DeepL.Models.Localization;
using DeepL.Models.Theming;

namespace DeepL.Persistence.Option.Entities;

// The preferences of this installation (languages are kept as culture names).
internal sealed class InstancePreferences
{
    public bool UseMiniDeepLOnShortcut { get; set; } = true;
    public bool UseAppOnShortcut { get; set; }
    public bool ShouldIgnoreEmptyShortcut { get; set; }
    public bool UseAssistant { get; set; } = true;
    /// <summary>
    /// Stores the default suggested cultures as their names, because the file keeps names rather
    /// than CultureInfo objects.
    /// </summary>
    public string[] SuggestedTargetLanguagesForComprehension { get; set; } = CultureInfos.DefaultSuggestedLanguages.Select(culture => culture.Name).ToArray();
    public string? SelectedUiLanguage { get; set; }
    public UiTheme UserUiTheme { get; set; }
    public string DocTransSaveFolder { get; set; } = string.Empty;
    public DocTransSaveFolderStrategy DocTransSaveFolderStrategy { get; set; }
    public string[] ScreenCaptureLanguages { get; set; } = [];
    public string ImageTranslationLastSourceLanguage { get; set; } = string.Empty;
    public string ImageTranslationLastTargetLanguage { get; set; } = string.Empty;
    /// <summary>
    /// A new settings object starts with the proxy off, an empty address and port zero.
    /// </summary>
    public ProxyPreferences ProxyPreferences { get; set; } = new();
}
