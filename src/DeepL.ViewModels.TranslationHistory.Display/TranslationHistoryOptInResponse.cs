namespace DeepL.ViewModels.TranslationHistory.Display;

/// <summary>
///   Indications whether the user has consented to enabling work desktop translation history mode.
/// </summary>
public enum TranslationHistoryOptInResponse {
  Unspecified,
  ConsentGiven,
  ConsentDeclined,
  /// <summary>
  /// Opt_In and OptIn equal ConsentGiven, and Opt_Out equals ConsentDeclined; a switch accepts only
  /// one name per value.
  /// </summary>
  Opt_In = ConsentGiven, // revision skew: TranslationHistoryOptInViewModel
  Opt_Out = ConsentDeclined, // revision skew: TranslationHistoryOptInViewModel
  OptIn = ConsentGiven, // revision skew: FilesAndTranslationPreferencesPageViewModel
}
