using System.Globalization;

namespace DeepL.Utilities.Speech;

public interface ISpeechManager
{
    SpeakerLanguageStatus GetSpeakerLanguageStatus(CultureInfo language);

    // A voice for the language, or null if none is installed.
    ISpeaker? GetSpeaker(CultureInfo language);

    // Installs the Windows speech pack of the language (needs admin rights).
    Task InstallSpeakerAsync(CultureInfo language, CancellationToken cancellationToken);

    // Reads the installed voices again (after an installation).
    void RefreshAvailableSpeakers();
}
