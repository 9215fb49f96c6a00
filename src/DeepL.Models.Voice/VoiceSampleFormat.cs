/*
 * Sample formats for voice audio. The LowByteFirst names are aliases sharing the values of
 * Signed16, Float and Double.
 */
namespace DeepL.Models.Voice;

public enum VoiceSampleFormat
{
	Unsigned8,
	Signed16,
	Signed32,
	Signed64,
	Float,
	Double,
	Pcm16LowByteFirst = Signed16, PcmFloat32LowByteFirst = Float, PcmFloat64LowByteFirst = Double,
	Pcm8Signed, Pcm16HighByteFirst, PcmFloat32HighByteFirst,
}
