namespace DeepL.ViewModels.Dialogs.Display;

public enum WindowsSettingsPage
{
    Speech,
    /// <summary>
    /// Alias of Speech, which is the only distinct page and the zero value.
    /// </summary>
    SpeechLanguageSettings = Speech // revision skew: SpeechInstallViewModel, SpeechRestartAsAdminViewModel
}
