namespace DeepL.ViewModels.TranslationHistory.Display;

/// <summary>
///   Indications whether the user has consented to enabling work desktop translation history mode.
/// </summary>
public enum TranslationHistoryOptInResponse {
  Unspecified,
  ConsentGiven,
  ConsentDeclined,
  OptIn = ConsentGiven, // revision skew: FilesAndTranslationPreferencesPageViewModel
}
