/*
 * Read view of accumulated transcription, as combined text and its parts.
 */
using System.Collections.Generic;

namespace DeepL.Models.Voice.Builders;

public interface IVoiceTranscription
{
	string FullText { get; }
	IList<VoiceTextPart> Parts { get; }
}
