/*
 * A voice session identified by VoiceSessionId. It can list its supported translation and
 * transcription languages and accepts keep-alive signals.
 */
using DeepL.Utilities.DI;

namespace DeepL.Models.Voice;

public interface IVoiceSession : ITransient
{
	VoiceSessionId VoiceSessionId { get; }
	
	Task<string[]> DetermineSupportedTranslationLanguages(CancellationToken cancellationToken = default);
	Task<string[]> DetermineSupportedTranscriptionLanguages(CancellationToken cancellationToken = default);
	
	Task SignalKeepAliveAsync(CancellationToken cancellationToken = default);
}
