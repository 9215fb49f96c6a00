/*
 * Holds the settings for audio capture and live voice translation, and turns those settings into
 * an AudioTranslationRequest when recording starts. While a session runs, each change signal from
 * the session is turned into a list of part view models and pushed out through
 * ObserveTranscription or ObserveTranslation. Starting always tears down the previous session
 * first, then creates one through the injected factory, subscribes to its signals and awaits
 * StartAsync. The current session and its feeder subscriptions are state shared by the start
 * command, StopAudioTranslation and Dispose. A separate subscription re-raises
 * IsVoiceServiceAvailable on the main scheduler whenever user features change.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Windows.Input;
using DeepL.Models.Localization;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Voice;
using DeepL.Models.Voice.AudioTranslation;
using DeepL.Utilities.Audio;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using MrMeeseeks.ResXToViewModelGenerator;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.Helper;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Scheduling;

namespace DeepL.ViewModels.HiddenMenu.Audio;

internal sealed class HiddenMenuAudioViewModel : ViewModelBase, IHiddenMenuAudioViewModel, IContainerInstance, IDisposable
{
    /// <summary>
    /// These subjects are created once per view model rather than per session, so subscribers to
    /// ObserveTranscription and ObserveTranslation keep receiving updates across stop and restart.
    /// </summary>
    private readonly Subject<IList<ITranscriptionPartViewModel>> transcriptionSubject = new();
    private readonly Subject<IList<ITranslationPartViewModel>> translationSubject = new();
    private readonly IDisposable userFeaturesObservation;
    private readonly ICurrentUserFeatures currentUserFeatures;
    private IAudioDevice selectedAudioDevice;
    private IAudioService.AudioCaptureType selectedAudioCaptureType = IAudioService.AudioCaptureType.Microphone;
    private bool isRecording;
    private int sampleRate = 16000;
    private string selectedSampleFormat;
    private int bufferLengthSeconds = 10;
    private CultureInfo selectedSourceLanguage;
    private CultureInfo selectedTargetLanguage;
    private int transcriptionBufferSeconds = 20;
    private int translationBufferSeconds = 20;
    /// <summary>
    /// Both update intervals default to 0, so the request carries TimeSpan.Zero for them unless the
    /// user sets a value.
    /// </summary>
    private int transcriptionUpdateIntervalSeconds;
    private int translationUpdateIntervalSeconds;
    private IAudioTranslation audioTranslation;
    /// <summary>
    /// Holds the two change-signal subscriptions of the current session, and is null when no
    /// session has been started or after a stop.
    /// </summary>
    private CompositeDisposable feederDisposables;
    /// <summary>
    /// When true, the request's SpokenLanguage is sent as null instead of SelectedSourceLanguage.
    /// </summary>
    private bool isNoSourceLanguage;

    public ICurrentTextsViewModel CurrentTextsViewModel { get; }

    /// <summary>
    /// This is computed on every read, and its change notification comes only from the user-feature
    /// subscription set up in the constructor.
    /// </summary>
    public bool IsVoiceServiceAvailable => currentUserFeatures.UserFeatures.IsUsingProAccessForProduct(UserProduct.Voice);

    public HiddenMenuAudioViewModel(
        ICurrentTextsViewModel currentTextsViewModel,
        IAudioService audioService,
        ICultures cultures,
        IMessageBoxButtonInfoFactory messageBoxButtonInfoFactory,
        IDisplayMessageBox displayMessageBox,
        Func<AudioTranslationRequest, IAudioTranslation> audioTranslationFactory,
        ICurrentUserFeatures currentUserFeatures,
        IHaveMainScheduler haveMainScheduler,
        ILogger logger)
    {
        this.currentUserFeatures = currentUserFeatures;
        CurrentTextsViewModel = currentTextsViewModel;
        // Devices are copied into a list once at construction, so devices enumerated later do not
        // show up here.
        AvailableDevices = audioService.AudioDevices.ToList();
        selectedAudioDevice = audioService.DefaultAudioDevice;
        // The format is kept as an enum name and parsed back with Enum.Parse at start, so a string
        // that matches no VoiceSampleFormat name throws and ends in the catch block.
        selectedSampleFormat = nameof(VoiceSampleFormat.Signed16);
        PossibleSourceLanguages = cultures.SupportedAudioSourceLanguages.OrderBy(c => c.DisplayName).ToList();
        PossibleTargetLanguages = cultures.SupportedAudioTranslationTargetLanguages.OrderBy(c => c.DisplayName).ToList();
        // First() throws if a culture list is empty, so construction needs at least one supported
        // source language and one supported target language.
        selectedSourceLanguage = PossibleSourceLanguages.First();
        selectedTargetLanguage = PossibleTargetLanguages.First();
        StopRecordingCommand = new SimpleCommand(StopAudioTranslation);
        StartRecordingCommand = new SimpleAsyncCommand(async () =>
        {
            // Releasing any running session first keeps an earlier session's subscriptions from
            // pushing into the shared subjects alongside the new one.
            StopAudioTranslation();
            try
            {
                using var cancellationTokenSource = new CancellationTokenSource();
                // The token passed to StartAsync is cancelled after 30 seconds, and the source is
                // disposed when the try block exits.
                cancellationTokenSource.CancelAfter(TimeSpan.FromSeconds(30));
                var request = new AudioTranslationRequest(SelectedAudioCaptureType, SelectedTargetLanguage)
                {
                    SpokenLanguage = IsNoSourceLanguage ? null : SelectedSourceLanguage,
                    AudioTranslationOptions = new AudioTranslationOptions
                    {
                        TranscriptionUpdateInterval = TimeSpan.FromSeconds(TranscriptionUpdateIntervalSeconds),
                        TranscriptionBuffer = TimeSpan.FromSeconds(TranscriptionBufferSeconds),
                        TranslationBuffer = TimeSpan.FromSeconds(TranslationBufferSeconds),
                        TranslationUpdateInterval = TimeSpan.FromSeconds(TranslationUpdateIntervalSeconds),
                        AudioSampleFormat = Enum.Parse<VoiceSampleFormat>(SelectedSampleFormat),
                        AudioBuffer = TimeSpan.FromSeconds(BufferLengthSeconds),
                        AudioDevice = SelectedAudioDevice,
                        AudioSampleRate = SampleRate,
                        AudioRecordingFilePath = null
                    }
                };
                audioTranslation = audioTranslationFactory.Invoke(request);

                feederDisposables = new CompositeDisposable();
                // An empty list goes out before any signal arrives, so views drop the previous
                // session's transcription right away.
                transcriptionSubject.OnNext(new List<ITranscriptionPartViewModel>());
                audioTranslation.ObserveTranscriptionChangeSignals
                    .Subscribe(_ =>
                    {
                        // Each signal rebuilds the whole list from all current parts, and the
                        // second argument is the inverse of IsTentative, so a tentative part
                        // yields false.
                        transcriptionSubject.OnNext(audioTranslation.VoiceTranscription.Parts
                            .Select(part => new TranscriptionPartViewModel(part.Text, !part.IsTentative))
                            .Cast<ITranscriptionPartViewModel>()
                            .ToList());
                    })
                    .DisposeLaterBy(feederDisposables);
                translationSubject.OnNext(new List<ITranslationPartViewModel>());
                audioTranslation.ObserveTranslationChangeSignals
                    .Subscribe(_ =>
                    {
                        translationSubject.OnNext(audioTranslation.VoiceTranslation.Parts
                            .Select(part => new TranslationPartViewModel(part.Text, !part.IsTentative))
                            .Cast<ITranslationPartViewModel>()
                            .ToList());
                    })
                    .DisposeLaterBy(feederDisposables);
                // IsRecording becomes true only after StartAsync completes. If anything above
                // throws, the catch logs the error, resets the flag and shows a dialog, and the
                // partly created session is released on the next StopAudioTranslation call.
                await audioTranslation.StartAsync(cancellationTokenSource.Token);
                IsRecording = true;
            }
            catch (Exception ex)
            {
                logger.Warning("Could not start voice translation service: {Exception}", ex);
                IsRecording = false;
                displayMessageBox.ShowDialog("Audio", "Could not start recording. See log for details.", messageBoxButtonInfoFactory.CreateOk());
            }
        });
        // ObserveOn moves the property-change notification onto the main scheduler, whatever
        // thread the feature change arrives on.
        userFeaturesObservation = this.currentUserFeatures.ObserveUserFeatureChanges
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(_ => RaisePropertyChanged(nameof(IsVoiceServiceAvailable)));
    }

    /// <summary>
    /// Subscriptions are disposed before the session is nulled, so a late signal cannot run a
    /// handler that reads the cleared audioTranslation field. Every step checks for null, so
    /// calling this before any start or twice in a row does nothing beyond resetting IsRecording.
    /// </summary>
    private void StopAudioTranslation()
    {
        feederDisposables?.Dispose();
        feederDisposables = null;
        audioTranslation?.Stop();
        audioTranslation?.Dispose();
        audioTranslation = null;
        IsRecording = false;
    }

    public void Dispose()
    {
        // The feature subscription is released before the session, and the two subjects are left
        // as they are.
        userFeaturesObservation.Dispose();
        StopAudioTranslation();
    }

    public ICommand StartRecordingCommand { get; }
    public ICommand StopRecordingCommand { get; }
    public int SampleRate
    {
        get => sampleRate;
        set => SetAndRaisePropertyChanged(ref sampleRate, value);
    }

    public IList<IAudioDevice> AvailableDevices { get; }
    public IAudioDevice SelectedAudioDevice
    {
        get => selectedAudioDevice;
        set => SetAndRaisePropertyChanged(ref selectedAudioDevice, value);
    }

    /// <summary>
    /// These are the enum names, which is the form SelectedSampleFormat must take for Enum.Parse to
    /// succeed at start.
    /// </summary>
    public IList<string> PossibleSampleFormats { get; } = Enum.GetNames<VoiceSampleFormat>();
    public string SelectedSampleFormat
    {
        get => selectedSampleFormat;
        set => SetAndRaisePropertyChanged(ref selectedSampleFormat, value);
    }

    public int BufferLengthSeconds
    {
        get => bufferLengthSeconds;
        set => SetAndRaisePropertyChanged(ref bufferLengthSeconds, value);
    }

    public IList<CultureInfo> PossibleSourceLanguages { get; }
    public IList<CultureInfo> PossibleTargetLanguages { get; }
    public CultureInfo SelectedSourceLanguage
    {
        get => selectedSourceLanguage;
        set => SetAndRaisePropertyChanged(ref selectedSourceLanguage, value);
    }

    public bool IsNoSourceLanguage
    {
        get => isNoSourceLanguage;
        set => SetAndRaisePropertyChanged(ref isNoSourceLanguage, value);
    }

    public CultureInfo SelectedTargetLanguage
    {
        get => selectedTargetLanguage;
        set => SetAndRaisePropertyChanged(ref selectedTargetLanguage, value);
    }

    /// <summary>
    /// A new list is built on every read of this property.
    /// </summary>
    public IList<IAudioService.AudioCaptureType> PossibleAudioCaptureTypes => Enum.GetValues<IAudioService.AudioCaptureType>().ToList();
    public IAudioService.AudioCaptureType SelectedAudioCaptureType
    {
        get => selectedAudioCaptureType;
        set => SetAndRaisePropertyChanged(ref selectedAudioCaptureType, value);
    }

    public bool IsRecording
    {
        get => isRecording;
        // The setter is private, so only the start command and StopAudioTranslation change the
        // recording state.
        private set => SetAndRaisePropertyChanged(ref isRecording, value);
    }

    /// <summary>
    /// AsObservable hides the subject, so consumers can subscribe but cannot push parts themselves.
    /// </summary>
    public IObservable<IList<ITranscriptionPartViewModel>> ObserveTranscription => transcriptionSubject.AsObservable();

    /// <summary>
    /// This value is sent as TranscriptionBuffer in seconds and is read only when recording starts,
    /// so changing it during a session takes effect on the next start.
    /// </summary>
    public int TranscriptionBufferSeconds
    {
        get => transcriptionBufferSeconds;
        set => SetAndRaisePropertyChanged(ref transcriptionBufferSeconds, value);
    }

    public int TranscriptionUpdateIntervalSeconds
    {
        get => transcriptionUpdateIntervalSeconds;
        set => SetAndRaisePropertyChanged(ref transcriptionUpdateIntervalSeconds, value);
    }

    public IObservable<IList<ITranslationPartViewModel>> ObserveTranslation => translationSubject.AsObservable();

    public int TranslationBufferSeconds
    {
        get => translationBufferSeconds;
        set => SetAndRaisePropertyChanged(ref translationBufferSeconds, value);
    }

    public int TranslationUpdateIntervalSeconds
    {
        get => translationUpdateIntervalSeconds;
        set => SetAndRaisePropertyChanged(ref translationUpdateIntervalSeconds, value);
    }
}
