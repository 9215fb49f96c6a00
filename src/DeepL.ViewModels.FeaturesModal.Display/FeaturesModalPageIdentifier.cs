namespace DeepL.ViewModels.FeaturesModal.Display;

// Stored as int in the options (visited pages): keep the values.
public enum FeaturesModalPageIdentifier
{
    None = 0,
    Empty = 1,
    WebPage = 2,
    DesktopPage = 3,
    VoicePage = 4,
    DictionaryAndAlternativesPage = 5,
    DocumentPage = 6,
    SpellCheckPage = 7,
    AutomaticLanguageDetectionPage = 8,
    FormalityPage = 9,
    ReplacePage = 10,
    Glossary = 11,
    Insert = 12,
    Shortcut = 13,
    ScreenCapture = 14,
    Write = 15,
    ExtractTextFromImage = 16,
    ImageTranslation = 17,
    PaywallWithoutDocTransUpsell = 18,
}
