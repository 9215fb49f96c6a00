/*
 * Lists the enabled installed voices at construction and again on RefreshAvailableSpeakers. It
 * matches cultures to voices or installable speech packs, installs packs through a PowerShell
 * script, and hands out Speakers that all speak through one synthesizer. A single lock serializes
 * every use of the synthesizer. The voice list is swapped whole, so a reader sees either the old
 * list or the new one.
 */
using System.Globalization;
using System.Speech.Synthesis;
using DeepL.Utilities.DI;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Shell;

namespace DeepL.Utilities.Speech;

// The voices of Windows (System.Speech) and the one synthesizer that reads texts aloud.
internal sealed class SpeechManager : ISpeechManager, IContainerInstance, IDisposable
{
    // The languages Windows offers a speech pack ("Language.TextToSpeech~~~<culture>~...") for.
    private static readonly string[] installableCultures =
    [
        "ar-EG", "ar-SA", "bg-BG", "ca-ES", "cs-CZ", "da-DK", "de-AT", "de-CH", "de-DE", "el-GR", "en-AU", "en-CA",
        "en-GB", "en-IE", "en-IN", "en-US", "es-ES", "es-MX", "fi-FI", "fr-CA", "fr-CH", "fr-FR", "he-IL", "hi-IN",
        "hr-HR", "hu-HU", "id-ID", "it-IT", "ja-JP", "ko-KR", "ms-MY", "nb-NO", "nl-BE", "nl-NL", "pl-PL", "pt-BR",
        "pt-PT", "ro-RO", "ru-RU", "sk-SK", "sl-SI", "sv-SE", "ta-IN", "th-TH", "tr-TR", "vi-VN", "zh-CN", "zh-HK",
        "zh-TW"
    ];

    /// <summary>
    /// Builds the Speaker for a voice, passing this manager so its speech goes through the shared
    /// synthesizer.
    /// </summary>
    private readonly Func<SpeechManager, VoiceInfo, ISpeaker> speakerFactory;
    private readonly IPowerShellExecutor powerShellExecutor;
    private readonly ILogger logger;
    private readonly SpeechSynthesizer synthesizer = new();
    private readonly object synthesizerLock = new();
    /// <summary>
    /// The list is replaced, never changed in place. FindVoice copies the reference first, so both
    /// of its searches use the same list.
    /// </summary>
    private IReadOnlyList<VoiceInfo> voices;

    public SpeechManager(Func<SpeechManager, VoiceInfo, ISpeaker> speakerFactory, IPowerShellExecutor powerShellExecutor, ILogger logger)
    {
        this.speakerFactory = speakerFactory;
        this.powerShellExecutor = powerShellExecutor;
        this.logger = logger;
        synthesizer.SetOutputToDefaultAudioDevice();
        voices = ReadVoices();
    }

    public SpeakerLanguageStatus GetSpeakerLanguageStatus(CultureInfo language)
    {
        if (FindVoice(language) != null)
        {
            return SpeakerLanguageStatus.Installed;
        }

        // Without a voice, the pack list decides: pt-PT with no voice gives NotInstalled, and a
        // language missing from the list gives NotAvailable.
        return FindInstallableCulture(language) != null ? SpeakerLanguageStatus.NotInstalled : SpeakerLanguageStatus.NotAvailable;
    }

    public ISpeaker? GetSpeaker(CultureInfo language)
    {
        var voice = FindVoice(language);
        return voice is null ? null : speakerFactory(this, voice);
    }

    public async Task InstallSpeakerAsync(CultureInfo language, CancellationToken cancellationToken)
    {
        var culture = FindInstallableCulture(language)
                      ?? throw new NotSupportedException($"Windows offers no speech pack for {language.Name}");

        logger.Info("Installing the speech pack for {Culture}", culture);
        // The wildcard matches any suffix of the capability name. The new voice is only used after
        // RefreshAvailableSpeakers reads the voices again.
        await powerShellExecutor.ExecuteScriptAsync(
            $"Get-WindowsCapability -Online -Name 'Language.TextToSpeech~~~{culture}~*' | Add-WindowsCapability -Online",
            cancellationToken);
    }

    public void RefreshAvailableSpeakers() => voices = ReadVoices();

    internal void Speak(Prompt prompt, int rate)
    {
        lock (synthesizerLock)
        {
            // The synthesizer's rate runs from -10 to 10, so 15 becomes 10. Setting it under the
            // lock stops another call from changing it between setting the rate and queuing the
            // prompt.
            synthesizer.Rate = Math.Clamp(rate, -10, 10);
            // SpeakAsync queues the prompt and returns at once, so a second text waits behind the
            // first rather than interrupting it.
            synthesizer.SpeakAsync(prompt);
        }
    }

    internal void Cancel(Prompt prompt, string text)
    {
        logger.Info("Stop reading a text of {Length} characters aloud", text.Length);
        lock (synthesizerLock)
        {
            synthesizer.SpeakAsyncCancel(prompt);
        }
    }

    private IReadOnlyList<VoiceInfo> ReadVoices()
    {
        lock (synthesizerLock)
        {
            var installed = synthesizer.GetInstalledVoices().Where(voice => voice.Enabled).Select(voice => voice.VoiceInfo).ToList();
            logger.Info("Installed voices: {Voices}", string.Join(", ", installed.Select(voice => $"{voice.Name} ({voice.Culture.Name})")));
            return installed;
        }
    }

    // A voice of the culture itself, else one of the same language (a British text read by an American voice).
    private VoiceInfo? FindVoice(CultureInfo language)
    {
        var current = voices;
        // The first search compares full culture names case-insensitively and the second only
        // two-letter codes. With several matches, the first voice in the list wins.
        return current.FirstOrDefault(voice => voice.Culture.Name.Equals(language.Name, StringComparison.OrdinalIgnoreCase))
               ?? current.FirstOrDefault(voice => voice.Culture.TwoLetterISOLanguageName == language.TwoLetterISOLanguageName);
    }

    // The speech pack of the culture (a neutral language stands for its main country), else one of the same language.
    private static string? FindInstallableCulture(CultureInfo language)
    {
        // A neutral culture takes its specific default, so "de" becomes "de-DE", which is in the
        // list.
        var name = language.IsNeutralCulture ? CultureInfo.CreateSpecificCulture(language.Name).Name : language.Name;
        // The fallback matches by prefix: "es-AR" is not listed, so the first "es-" entry,
        // "es-ES", is chosen.
        return installableCultures.FirstOrDefault(culture => culture.Equals(name, StringComparison.OrdinalIgnoreCase))
               ?? installableCultures.FirstOrDefault(culture => culture.StartsWith(language.TwoLetterISOLanguageName + "-", StringComparison.OrdinalIgnoreCase));
    }

    public void Dispose() => synthesizer.Dispose();
}
