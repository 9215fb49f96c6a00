/*
 * Contract for speaking text, stopping speech and checking per-language voice installation.
 */
using System.Globalization;

namespace DeepL.ViewModels.Speech.Display;

public interface ISpeechPlayer
{
    /// <summary>
    /// Overloads take the language as a code string or a CultureInfo.
    /// </summary>
    bool IsSpeakerInstalled(string languageCode);

    bool IsSpeakerInstalled(CultureInfo language);

    void Speak(SpeakRequest speakRequest);

    bool IsSpeaking();

    void StopSpeak();

    void ResumeDialogsIfAdmin(CultureInfo language);
}
