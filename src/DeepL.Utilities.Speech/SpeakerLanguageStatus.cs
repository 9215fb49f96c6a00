namespace DeepL.Utilities.Speech;

public enum SpeakerLanguageStatus
{
    // A voice for the language is installed.
    Installed,

    // Windows offers a speech pack for the language that is not installed (installing needs admin rights).
    NotInstalled,

    // Windows has no voice for the language.
    NotAvailable
}
