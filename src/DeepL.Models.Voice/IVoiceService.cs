/*
 * Creates, attaches to and removes voice sessions, and opens audio input, transcription and
 * translation sessions inside them.
 */
using System.Globalization;

namespace DeepL.Models.Voice;

public interface IVoiceService
{
	Task<IVoiceSession> CreateSessionAsync(CancellationToken cancellationToken);
	IVoiceSession AttachToSession(VoiceSessionId sessionId, CancellationToken cancellationToken);
	Task RemoveSessionAsync(IVoiceSession voiceSession, CancellationToken cancellationToken);

	/// <summary>
	/// The default rate and format match the AudioTranslationOptions defaults of 16000 and
	/// Signed16.
	/// </summary>
	Task<IVoiceAudioInputSession> CreateAudioInputSessionAsync(IVoiceSession voiceSession, CancellationToken cancellationToken, CultureInfo? spokenLanguage = null, int sampleRate = 16000, VoiceSampleFormat sampleFormat = VoiceSampleFormat.Signed16);

	/// <summary>
	/// This needs the audio stream id of an existing input session.
	/// </summary>
	Task<IVoiceTranslationSession> CreateTranslationSessionAsync(IVoiceSession voiceSession, VoiceAudioStreamId audioStreamId, CultureInfo targetLanguage, CancellationToken cancellationToken);
	
	IVoiceTranscriptionSession CreateTranscriptionSession(IVoiceSession voiceSession);
	
}
