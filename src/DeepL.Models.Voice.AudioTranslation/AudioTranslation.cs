/*
 * Runs a live speech transcription and translation pipeline. StartAsync opens a voice session with
 * audio input, transcription and translation sessions, then captures audio and forwards each read
 * to the input session. Transcription and translation chunks flow back into the two builders, and
 * each append is followed by a Unit on the matching change-signal subject so subscribers can
 * re-read VoiceTranscription or VoiceTranslation. The audio pump and a teardown action are
 * collected in compositeDisposable, which Stop and Dispose release.
 */
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using DeepL.Models.Voice.Builders;
using DeepL.Utilities.Audio;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;

namespace DeepL.Models.Voice.AudioTranslation;

internal sealed class AudioTranslation : IAudioTranslation
{
	private readonly AudioTranslationRequest audioTranslationRequest;

	private readonly Subject<Unit> transcriptionChangeSignalsSubject = new();
	private readonly Subject<Unit> translationChangeSignalsSubject = new();

	private readonly CompositeDisposable compositeDisposable = new();
	
	private readonly VoiceTranscriptionBuilder voiceTranscriptionBuilder;
	private readonly VoiceTranslationBuilder voiceTranslationBuilder;

	public required IVoiceService VoiceService { get; init; }
	public required IAudioService AudioService { get; init; }
	public required IHaveBackgroundScheduler HaveBackgroundScheduler { get; init; }

	public IObservable<Unit> ObserveTranscriptionChangeSignals => transcriptionChangeSignalsSubject.AsObservable();
	public IObservable<Unit> ObserveTranslationChangeSignals => translationChangeSignalsSubject.AsObservable();

	public IVoiceTranscription VoiceTranscription => voiceTranscriptionBuilder;
	public IVoiceTranslation VoiceTranslation => voiceTranslationBuilder;

	public AudioTranslation(AudioTranslationRequest audioTranslationRequest)
	{
		this.audioTranslationRequest = audioTranslationRequest;

		// The builder's buffer time comes from TranscriptionBuffer, which defaults to 15 seconds.
		voiceTranscriptionBuilder = new VoiceTranscriptionBuilder(bufferTime: audioTranslationRequest.AudioTranslationOptions.TranscriptionBuffer);
		// The transcription subject is tied to the composite, so it is disposed together with the
		// session teardown.
		transcriptionChangeSignalsSubject.DisposeLaterBy(compositeDisposable);
		
		voiceTranslationBuilder = new VoiceTranslationBuilder(bufferTime: audioTranslationRequest.AudioTranslationOptions.TranslationBuffer);
	}

	public async Task StartAsync(CancellationToken cancellationToken = default)
	{
		var voiceSession = await VoiceService.CreateSessionAsync(cancellationToken);

		var audioInputSession = await VoiceService.CreateAudioInputSessionAsync(voiceSession, cancellationToken, spokenLanguage: audioTranslationRequest.SpokenLanguage, sampleRate: audioTranslationRequest.AudioTranslationOptions.AudioSampleRate, sampleFormat: audioTranslationRequest.AudioTranslationOptions.AudioSampleFormat);
		var transcriptionSession = VoiceService.CreateTranscriptionSession(voiceSession);
		// The translation session is bound to the input session's audio stream id, so the input
		// session must be created first.
		var translationSession = await VoiceService.CreateTranslationSessionAsync(voiceSession, audioStreamId: audioInputSession.AudioStreamId, audioTranslationRequest.TargetLanguage, cancellationToken);

		// Clearing before subscribing means a new start begins with empty text.
		voiceTranscriptionBuilder.Clear();
		// With a zero interval, which is the default, each chunk is appended as it arrives and
		// raises one signal. With a positive interval, Rx Buffer gathers chunks on the background
		// scheduler and emits a list once per window, even an empty one. For example, 500 ms gives
		// one append and one signal every half second.
		var transcriptionFeeder = audioTranslationRequest.AudioTranslationOptions.TranscriptionUpdateInterval == TimeSpan.Zero
			? transcriptionSession.ObserveTranscriptionChunks.Subscribe(bufferedTranscriptionEvents =>
			{
				voiceTranscriptionBuilder.Append(bufferedTranscriptionEvents);
				transcriptionChangeSignalsSubject.OnNextUnit();
			})
			: transcriptionSession.ObserveTranscriptionChunks.Buffer(timeSpan: audioTranslationRequest.AudioTranslationOptions.TranscriptionUpdateInterval, scheduler: HaveBackgroundScheduler.BackgroundScheduler)
				.Subscribe(bufferedTranscriptionEvents =>
				{
					voiceTranscriptionBuilder.Append(bufferedTranscriptionEvents);
					transcriptionChangeSignalsSubject.OnNextUnit();
				});

		voiceTranslationBuilder.Clear();
		// This follows the same per-chunk versus buffered choice as transcription, driven by
		// TranslationUpdateInterval.
		var translationFeeder = audioTranslationRequest.AudioTranslationOptions.TranslationUpdateInterval == TimeSpan.Zero
			? translationSession.ObserveTranslationChunks.Subscribe(bufferedTranslationEvents =>
			{
				voiceTranslationBuilder.Append(bufferedTranslationEvents);
				translationChangeSignalsSubject.OnNextUnit();
			})
			: translationSession.ObserveTranslationChunks.Buffer(timeSpan: audioTranslationRequest.AudioTranslationOptions.TranslationUpdateInterval, scheduler: HaveBackgroundScheduler.BackgroundScheduler)
				.Subscribe(bufferedTranslationEvents =>
				{
					voiceTranslationBuilder.Append(bufferedTranslationEvents);
					translationChangeSignalsSubject.OnNextUnit();
				});

		// The bit depth for capture is derived from the sample format. Double maps to 32, while
		// Float and any unlisted value fall through to 16. Aliases share values, so
		// Pcm16LowByteFirst yields 16.
		var audioSampleBitDepth = audioTranslationRequest.AudioTranslationOptions.AudioSampleFormat switch
		{
			VoiceSampleFormat.Signed16 => 16,
			VoiceSampleFormat.Signed32 => 32,
			VoiceSampleFormat.Signed64 => 64,
			VoiceSampleFormat.Unsigned8 => 8,
			VoiceSampleFormat.Double => 32,
			_ => 16
	};
		// When the options give no device, the audio service's default device is used.
		var audioCapture = AudioService.CreateAudioCapture(audioTranslationRequest.AudioCaptureType, sampleRate: audioTranslationRequest.AudioTranslationOptions.AudioSampleRate, bitDepth: audioSampleBitDepth, bufferTime: audioTranslationRequest.AudioTranslationOptions.AudioBuffer, audioDevice: audioTranslationRequest.AudioTranslationOptions.AudioDevice ?? AudioService.DefaultAudioDevice, filePathIfCapturesToFile: audioTranslationRequest.AudioTranslationOptions.AudioRecordingFilePath);
		// A single 204,800-byte buffer is reused for every read, so one read moves at most that
		// many bytes.
		var buffer = new byte[200 * 1024];
		// Each data-received signal becomes a deferred read-and-send. Concat runs these one at a
		// time in order, so the shared buffer is not refilled while a send is still using it. The
		// empty error handler ends the pump silently.
		audioCapture.ObserveAudioDataReceivedSignals.Select(_ => Observable.FromAsync(async () =>
		{
			var numberOfBytesRead = audioCapture.ReadAudioData(buffer, 0, buffer.Length);
			await audioInputSession.SupplyAudioDataAsync(buffer, 0, numberOfBytesRead, cancellationToken);
			return Unit.Default;
		})).Concat().Subscribe(_ => { }, _ => { }).DisposeLaterBy(compositeDisposable);
		// Capture starts only after the pump is subscribed, so no data signal is missed.
		audioCapture.StartCapture();

		// This teardown runs when Stop disposes the composite. Capture stops first so no new audio
		// arrives. The feeders go next so the builders stop changing. The sessions then end in
		// reverse dependency order, with the voice session removed last. CancellationToken.None
		// keeps the start token from cutting teardown short.
		Disposable.Create(async () =>
		{
			audioCapture.StopCapture();
			audioCapture.Dispose();

			translationFeeder.Dispose();
			transcriptionFeeder.Dispose();

			await RunTeardownStepAsync(async () => await translationSession.EndAsync(CancellationToken.None));
			await RunTeardownStepAsync(() => { transcriptionSession.End(); return Task.CompletedTask; });
			await RunTeardownStepAsync(async () => await audioInputSession.EndAsync(CancellationToken.None));

			await RunTeardownStepAsync(async () => await VoiceService.RemoveSessionAsync(voiceSession, CancellationToken.None));
		}).DisposeLaterBy(compositeDisposable);
	}

	/// <summary>
	/// The step runs and any exception is discarded, so the remaining teardown steps still run.
	/// </summary>
	private static async Task RunTeardownStepAsync(Func<Task> step)
	{
		try
		{
			await step();
		}
		catch (Exception)
		{
		}
	}

	public void Stop()
	{
		// The check makes repeated Stop or Dispose calls do nothing after the first.
		if (!compositeDisposable.IsDisposed)
		{
			compositeDisposable.Dispose();
		}
	}

	public void Dispose() => Stop();
}
