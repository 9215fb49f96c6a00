namespace DeepL.ViewModels.Dialogs.Display;

public enum MessageBoxButtonStyle
{
    Primary,
    Secondary
}
