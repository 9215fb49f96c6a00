namespace DeepL.ViewModels.Speech.Display;

public enum SpeechRestartAsAdminResponse
{
    Cancel,
    Restart,
    /// <summary>
    /// Aliases equal Cancel and Restart; a switch cannot case both names.
    /// </summary>
    Cancelled = Cancel, // revision skew: DisplaySpeechRestartAsAdminView
    WillBeRestarted = Restart, // revision skew: DisplaySpeechRestartAsAdminView
}
