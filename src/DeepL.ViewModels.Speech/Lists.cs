/*
 * Enums for the restart answer and the install progress. WillBeRestarted and Installed are aliases
 * with the same values as Restart and Success.
 */
namespace DeepL.ViewModels.Speech;

public enum SpeechRestartAsAdminResponseViewModel
{
    Cancel,
    Restart,
    WillBeRestarted = Restart // revision skew: DisplaySpeechRestartAsAdminView
}

public enum SpeechInstallStep
{
    Unspecified,
    NotStarted,
    Installing,
    Success,
    Error,
    Installed = Success // revision skew: SpeechInstallWindow
}
