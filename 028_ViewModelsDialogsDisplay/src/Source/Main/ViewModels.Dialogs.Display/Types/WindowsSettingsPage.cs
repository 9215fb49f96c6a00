namespace DeepL.ViewModels.Dialogs.Display;

public enum WindowsSettingsPage
{
    Speech
}
