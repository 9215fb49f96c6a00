/*
 * Streams translation chunks from a voice session, and EndAsync closes it asynchronously.
 */
using DeepL.Models.Voice.Builders;
using DeepL.Utilities.DI;

namespace DeepL.Models.Voice;

public interface IVoiceTranslationSession : ITransient
{
	IObservable<VoiceTranslationChunkEvent> ObserveTranslationChunks { get; }
	
	Task EndAsync(CancellationToken cancellationToken);
}
