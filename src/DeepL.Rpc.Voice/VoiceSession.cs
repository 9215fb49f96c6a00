/*
 * Holds a voice session's ID and duplex stream for VoiceService, and caches the language lists
 * read over the information stream. Keep-alive signals go through the duplex stream with the
 * session ID. Each language list is fetched on its first call and reused afterwards. The cache is
 * set only after the await completes, so calls that overlap the first fetch each query the stream.
 */
using DeepL.Models.Voice;
using DeepL.Rpc.Voice.Grpc;
using DeepL.Utilities.DI;

namespace DeepL.Rpc.Voice;

/// <inheritdoc />
internal sealed class VoiceSession : IVoiceSession, ITransient
{
	private readonly VoiceInformationStream informationStream;
	/// <summary>
	/// A null value means not fetched yet; an empty result is cached as well and is not fetched
	/// again.
	/// </summary>
	private string[]? supportedTranscriptionLanguages;
	private string[]? supportedTranslationLanguages;

	/// <inheritdoc />
	public VoiceSessionId VoiceSessionId { get; }

	/// <summary>
	/// The voice duplex stream. Internal or testing use only, the underlying API may change at any time.
	/// </summary>
	public VoiceDuplexStream DuplexStream { get; }

	public VoiceSession(
		VoiceSessionId voiceSessionId, VoiceDuplexStream duplexStream, VoiceInformationStream informationStream)
	{
		this.informationStream = informationStream;
		this.VoiceSessionId = voiceSessionId;
		this.DuplexStream = duplexStream;
	}

	/// <inheritdoc />
	public Task SignalKeepAliveAsync(CancellationToken cancellationToken = default) =>
		this.DuplexStream.SignalKeepAliveAsync((Guid)this.VoiceSessionId, cancellationToken);

	/// <inheritdoc />
	public async Task<string[]> DetermineSupportedTranslationLanguages(CancellationToken cancellationToken = default)
	{
		if (this.supportedTranslationLanguages == null)
		{
			// Only the language code of each target-language entry is kept.
			this.supportedTranslationLanguages = (await this.informationStream
					.GetSupportedTranslationLanguagesAsync(cancellationToken))
				.Select(targetLanguage => targetLanguage.Language)
				.ToArray();
		}

		return this.supportedTranslationLanguages;
	}

	/// <inheritdoc />
	public async Task<string[]> DetermineSupportedTranscriptionLanguages(CancellationToken cancellationToken = default)
	{
		if (this.supportedTranscriptionLanguages == null)
		{
			// Only languages marked EnabledForSession are kept, unlike the translation list, which
			// keeps every entry.
			this.supportedTranscriptionLanguages = (await this.informationStream
					.GetSupportedTranscriptionLanguagesAsync(cancellationToken))
				.Where(transcriptionLanguage => transcriptionLanguage.EnabledForSession)
				.Select(transcriptionLanguage => transcriptionLanguage.Language)
				.ToArray();
		}

		return this.supportedTranscriptionLanguages;
	}
}
