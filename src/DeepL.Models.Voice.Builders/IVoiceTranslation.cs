/*
 * Read view of accumulated translation, as combined text and its parts.
 */
using System.Collections.Generic;

namespace DeepL.Models.Voice.Builders;

public interface IVoiceTranslation
{
	string FullText { get; }
	IList<VoiceTextPart> Parts { get; }
}
