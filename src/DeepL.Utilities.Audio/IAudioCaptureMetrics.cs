/*
 * Read-only view of a capture's format, output file, buffer fill and throughput statistics, so
 * callers can watch a capture without being able to change its counters.
 */
namespace DeepL.Utilities.Audio;

public interface IAudioCaptureMetrics
{
	public int SampleRate { get; }

	public int Bits { get; }

	public string? FileToWriteRecording { get; }

	public bool IsWritingFile { get; }

	public long BufferedByteCount { get; }

	public double BufferedFactor { get; }

	public TimeSpan BufferedDuration { get; }

	public TimeSpan MaxBufferedDuration { get; }

	public long CapturedByteCount { get; }

	public double CapturedBytesPerSecond { get; }

	public DateTimeOffset? CaptureStartTimestamp { get; }

	public DateTimeOffset? CaptureEndTimestamp { get; }

	public TimeSpan CapturedDuration { get; }
}
