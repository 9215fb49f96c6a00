/*
 * Describes a slice of a byte array; the array is stored without copying or range checks.
 */
namespace DeepL.Utilities.Audio;

public sealed class AudioDataChunk
{
	public byte[] Data { get; }

	public int Length { get; }

	public int StartIndex { get; }

	public AudioDataChunk(byte[] data, int startIndex, int length)
	{
		Data = data;
		Length = length;
		StartIndex = startIndex;
	}
}
