namespace DeepL.ViewModels.Speech;

public enum SpeechRestartAsAdminResponseViewModel
{
    Cancel,
    Restart
}

public enum SpeechInstallStep
{
    Unspecified,
    NotStarted,
    Installing,
    Success,
    Error
}
