/*
 * Contract for a running audio translation. StartAsync begins it, and Stop or Dispose ends it. The
 * two signal streams tell callers when the transcription or translation text has changed.
 */
using System.Reactive;
using DeepL.Models.Voice.Builders;
using DeepL.Utilities;
using DeepL.Utilities.DI;

namespace DeepL.Models.Voice.AudioTranslation;

public interface IAudioTranslation : IDisposable, ITransient
{
	IObservable<Unit> ObserveTranscriptionChangeSignals { get; }
	IObservable<Unit> ObserveTranslationChangeSignals { get; }

	IVoiceTranscription VoiceTranscription { get; }
	IVoiceTranslation VoiceTranslation { get; }
	
	Task StartAsync(CancellationToken cancellationToken = default);

	void Stop();
}
