/*
 * An audio stream within a voice session. Its id links translation sessions to it, and bytes are
 * supplied as slices of an array.
 */
using DeepL.Utilities.DI;

namespace DeepL.Models.Voice;

public interface IVoiceAudioInputSession : ITransient
{
	VoiceAudioStreamId AudioStreamId { get; }

	Task SupplyAudioDataAsync(byte[] audioData, int startIndex, int length, CancellationToken cancellationToken);

	Task EndAsync(CancellationToken cancellationToken);
}
