namespace DeepL.ViewModels.Speech.Display;

public enum SpeechInstallViewMode
{
    CompleteInfo,
    Minimal,
    /// <summary>
    /// These aliases share the first two members' values, so Initial == CompleteInfo.
    /// </summary>
    WithTextInstallAndIndependent = CompleteInfo, // revision skew: SpeechPlayer, SpeechInstallViewModel
    OnlyIcon = Minimal, // revision skew: SpeechPlayer, SpeechInstallViewModel
    Initial = CompleteInfo, // revision skew: SpeechInstallViewDialogAction
}
