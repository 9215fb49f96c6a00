/*
 * Exposes one audio stream of a voice session to callers by passing data and end calls straight
 * through to VoiceAudioStream. The stream ID reads as Guid.Empty whenever the underlying stream
 * has no ID, which is the case before it begins and after it ends.
 */
using DeepL.Models.Voice;
using DeepL.Rpc.Voice.Grpc;
using DeepL.Utilities.DI;
using DeepL.Utilities.Logging;

namespace DeepL.Rpc.Voice;

/// <inheritdoc />
internal sealed class VoiceAudioInputSession : IVoiceAudioInputSession, ITransient
{
	private readonly VoiceAudioStream audioStream;

	public required ILogger Logger { get; init; }

	/// <inheritdoc />
	public VoiceAudioStreamId AudioStreamId => new VoiceAudioStreamId(this.audioStream.AudioStreamId ?? Guid.Empty);

	public VoiceAudioInputSession(VoiceAudioStream audioStream)
	{
		this.audioStream = audioStream;
	}

	/// <inheritdoc />
	public Task SupplyAudioDataAsync(byte[] audioData, int startIndex, int length, CancellationToken cancellationToken) =>
		this.audioStream.SupplyDataAsync(audioData, startIndex, length, cancellationToken);

	/// <inheritdoc />
	public Task EndAsync(CancellationToken cancellationToken)
	{
		try
		{
			// VoiceAudioStream.EndAsync already absorbs send failures and clears the ID, so a
			// second end call returns at once without sending.
			return this.audioStream.EndAsync(cancellationToken);
		}
		catch (Exception exception)
		{
			this.Logger.Warning("Exception while closing voice audio stream: {Exception}", exception);
			return Task.CompletedTask;
		}
	}
}
