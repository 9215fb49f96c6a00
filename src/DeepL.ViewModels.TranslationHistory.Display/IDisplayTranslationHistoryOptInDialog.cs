namespace DeepL.ViewModels.TranslationHistory.Display;

/// <summary>
/// Show returns the user's response directly; this interface has no async or cancellable variant.
/// </summary>
public interface IDisplayTranslationHistoryOptInDialog {
  /// <summary>
  ///   Displays a dialog letting the user consent or decline to enabling work desktop translation history mode.
  /// </summary>
  /// <returns>
  ///   The response showing whether the user has consented to enabling work desktop translation history mode.
  /// </returns>
  TranslationHistoryOptInResponse Show();
}
