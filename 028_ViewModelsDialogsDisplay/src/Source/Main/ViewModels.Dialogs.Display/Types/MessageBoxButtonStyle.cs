namespace DeepL.ViewModels.Dialogs.Display;

public enum MessageBoxButtonStyle
{
    Primary,
    Secondary,
    Fill = Primary // revision skew: TranslationHistoryViewModel
}
