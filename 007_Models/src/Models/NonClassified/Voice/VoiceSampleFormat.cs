namespace DeepL.Models.Voice;

public enum VoiceSampleFormat
{
	Unsigned8,
	Signed16,
	Signed32,
	Signed64,
	Float,
	Double
}
