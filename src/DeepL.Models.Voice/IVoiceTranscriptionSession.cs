/*
 * Streams transcription chunks from a voice session, and End closes it synchronously.
 */
using DeepL.Models.Voice.Builders;
using DeepL.Utilities.DI;

namespace DeepL.Models.Voice;

public interface IVoiceTranscriptionSession : ITransient
{
	IObservable<VoiceTranscriptionChunkEvent> ObserveTranscriptionChunks { get; }
	
	void End();
}
