/*
 * Creates voice sessions on the server through VoiceGrpcClient, or attaches to existing ones, and
 * builds audio input, transcription and translation sessions on a session's duplex stream. Each
 * child-session method first recovers the concrete VoiceSession, then builds a stream object on
 * its duplex stream, starts it, and hands it to an injected factory. A voice session must
 * therefore exist before any child session is made. A translation session refers to an audio
 * stream by ID, so it belongs after an audio input session has begun.
 */
using DeepL.Models.Voice;
using DeepL.Rpc.Voice.Grpc;
using DeepL.Utilities.DI;
using System.Globalization;

namespace DeepL.Rpc.Voice;

/// <inheritdoc />
internal sealed class VoiceService : IVoiceService, IContainerInstance
{
	public required VoiceGrpcClient VoiceGrpcClient { get; init; }

	/// <summary>
	/// These factories are injected and wrap the stream objects built here in the public session
	/// types.
	/// </summary>
	public required Func<VoiceSessionId, VoiceDuplexStream, VoiceInformationStream, IVoiceSession> VoiceSessionFactory
	{
		get;
		init;
	}

	public required Func<VoiceTranscriptionStream, IVoiceTranscriptionSession> VoiceTranscriptionSessionFactory
	{
		get;
		init;
	}

	public required Func<VoiceTranslationStream, IVoiceTranslationSession> VoiceTranslationSessionFactory
	{
		get;
		init;
	}

	public required Func<VoiceAudioStream, IVoiceAudioInputSession> VoiceAudioInputSessionFactory { get; init; }

	/// <inheritdoc />
	public async Task<IVoiceSession> CreateSessionAsync(CancellationToken cancellationToken)
	{
		var voiceSessionId = await this.VoiceGrpcClient.CreateVoiceSessionAsync(cancellationToken);
		// Creating goes through AttachToSession, so a new session and a reattached one get their
		// duplex stream the same way.
		return AttachToSession(new VoiceSessionId(voiceSessionId), cancellationToken);
	}

	/// <inheritdoc />
	public IVoiceSession AttachToSession(VoiceSessionId sessionId, CancellationToken cancellationToken)
	{
		// Each attach opens its own duplex stream, and the information stream reads over that same
		// stream.
		var duplexStream = this.VoiceGrpcClient.StartVoiceDuplexStream((Guid)sessionId, cancellationToken);
		var informationStream = new VoiceInformationStream(duplexStream);
		return this.VoiceSessionFactory(new VoiceSessionId((Guid)sessionId), duplexStream, informationStream);
	}

	/// <inheritdoc />
	public Task RemoveSessionAsync(IVoiceSession voiceSession, CancellationToken cancellationToken)
	{
		var session = CheckVoiceSession(voiceSession);

		// The duplex stream is shared by every child stream built on this session, so disposing it
		// here cuts them off before the server is asked to remove the session.
		session.DuplexStream.Dispose();
		return this.VoiceGrpcClient.RemoveVoiceSessionAsync((Guid)session.VoiceSessionId, cancellationToken);
	}

	/// <inheritdoc />
	public async Task<IVoiceAudioInputSession> CreateAudioInputSessionAsync(
		IVoiceSession voiceSession, CancellationToken cancellationToken,
		CultureInfo? spokenLanguage = null, int sampleRate = 16000,
		VoiceSampleFormat sampleFormat = VoiceSampleFormat.Pcm16LowByteFirst)
	{
		var session = CheckVoiceSession(voiceSession);
		var voiceAudioStream = new VoiceAudioStream(session.DuplexStream, spokenLanguage, sampleRate, sampleFormat);
		// BeginAsync throws VoiceException when the server rejects the stream, so the factory is
		// not reached and no session is returned.
		await voiceAudioStream.BeginAsync(cancellationToken);
		return this.VoiceAudioInputSessionFactory(voiceAudioStream);
	}

	/// <inheritdoc />
	public IVoiceTranscriptionSession CreateTranscriptionSession(IVoiceSession voiceSession)
	{
		var session = CheckVoiceSession(voiceSession);
		var transcriptionStream = new VoiceTranscriptionStream(session.DuplexStream);
		transcriptionStream.Begin();
		return this.VoiceTranscriptionSessionFactory(transcriptionStream);
	}

	/// <inheritdoc />
	public async Task<IVoiceTranslationSession> CreateTranslationSessionAsync(
		IVoiceSession voiceSession, VoiceAudioStreamId audioStreamId, CultureInfo targetLanguage,
		CancellationToken cancellationToken)
	{
		var session = CheckVoiceSession(voiceSession);
		// The audio stream ID links this translation to an audio input stream, such as the one
		// reported by an audio input session's AudioStreamId.
		var voiceTranslationStream = new VoiceTranslationStream(
			(Guid)audioStreamId, session.DuplexStream, targetLanguage);
		await voiceTranslationStream.BeginAsync(cancellationToken);
		return this.VoiceTranslationSessionFactory(voiceTranslationStream);
	}

	/// <summary>
	/// Only the concrete VoiceSession carries the duplex stream, so any other IVoiceSession
	/// implementation is rejected with ArgumentException.
	/// </summary>
	private static VoiceSession CheckVoiceSession(IVoiceSession voiceSession) =>
		voiceSession is VoiceSession session ? session
			: throw new ArgumentException("Invalid voice session type", voiceSession.GetType().FullName);
}
