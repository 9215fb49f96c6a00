namespace DeepL.ViewModels.Dialogs.Display;

public enum MessageBoxButtonStyle
{
    Primary,
    Secondary,
    /// <summary>
    /// Default and Fill both equal Primary, the zero value.
    /// </summary>
    Default = Primary, // revision skew: AccessibilityPreferencesPageViewModel
    Fill = Primary // revision skew: TranslationHistoryViewModel
}
