/*
 * Declares what an audio capture panel binds to: a device, sample rate, sample format, capture
 * type and buffer length chosen from offered lists, with start and stop commands and an
 * IsRecording state. Transcription and translation each have their own buffer and update-interval
 * settings. Each also has an observable stream that emits whole lists of text parts, with every
 * part flagged as concluded or still open. Source and target languages come from culture lists;
 * the selected ones are get-only, while IsNoSourceLanguage is settable.
 */
using System.Globalization;
using DeepL.Utilities.Audio;

namespace DeepL.ViewModels.HiddenMenu.Audio;

public interface IHiddenMenuAudioViewModel
{
    bool IsVoiceServiceAvailable { get; }

    System.Windows.Input.ICommand StartRecordingCommand { get; }
    System.Windows.Input.ICommand StopRecordingCommand { get; }

    IList<IAudioDevice> AvailableDevices { get; }
    IAudioDevice? SelectedAudioDevice { get; set; }

    int SampleRate { get; set; }

    IList<string> PossibleSampleFormats { get; }
    string SelectedSampleFormat { get; set; }

    int BufferLengthSeconds { get; set; }

    bool IsRecording { get; }

    int TranscriptionBufferSeconds { get; set; }
    int TranscriptionUpdateIntervalSeconds { get; set; }

    IObservable<IList<ITranscriptionPartViewModel>> ObserveTranscription { get; }

    int TranslationBufferSeconds { get; set; }
    int TranslationUpdateIntervalSeconds { get; set; }

    IObservable<IList<ITranslationPartViewModel>> ObserveTranslation { get; }

    IList<CultureInfo> PossibleSourceLanguages { get; }
    IList<CultureInfo> PossibleTargetLanguages { get; }

    CultureInfo SelectedSourceLanguage { get; }
    bool IsNoSourceLanguage { get; set; }
    CultureInfo SelectedTargetLanguage { get; }

    IList<IAudioService.AudioCaptureType> PossibleAudioCaptureTypes { get; }
    IAudioService.AudioCaptureType SelectedAudioCaptureType { get; set; }
}

public interface ITranscriptionPartViewModel
{
    string Text { get; }
    bool IsConcluded { get; }
}

public interface ITranslationPartViewModel
{
    string Text { get; }
    bool IsConcluded { get; }
}
