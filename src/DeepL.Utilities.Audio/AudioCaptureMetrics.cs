/*
 * Mutable record holding one capture's settings and running statistics; the capture writes the
 * setters and callers read them through the read-only metrics interface. Until CaptureEndTimestamp
 * is set, CapturedDuration runs up to the current time.
 */
namespace DeepL.Utilities.Audio;

internal sealed record AudioCaptureMetrics : IAudioCaptureMetrics
{
	public int SampleRate { get; init; }

	public int Bits { get; init; }

	public string? FileToWriteRecording { get; init; }

	public bool IsWritingFile => !string.IsNullOrWhiteSpace(FileToWriteRecording);

	public long BufferedByteCount { get; set; }

	public double BufferedFactor { get; set; }

	public TimeSpan BufferedDuration { get; set; }

	public TimeSpan MaxBufferedDuration { get; init; }

	/// <summary>
	/// Reset to zero each time a capture starts.
	/// </summary>
	public long CapturedByteCount { get; set; } = 0L;

	public double CapturedBytesPerSecond { get; set; } = 0d;

	public DateTimeOffset? CaptureStartTimestamp { get; set; } = null;

	public DateTimeOffset? CaptureEndTimestamp { get; set; } = null;

	public TimeSpan CapturedDuration => (CaptureEndTimestamp ?? DateTimeOffset.UtcNow) - (CaptureStartTimestamp ?? DateTimeOffset.Now);
}
