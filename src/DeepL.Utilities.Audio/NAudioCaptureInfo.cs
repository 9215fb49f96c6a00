/*
 * Capture settings that NAudioService builds and NAudioCapture reads; the required members must be
 * set in the initializer, and both sources default to off.
 */
namespace DeepL.Utilities.Audio;

internal sealed record NAudioCaptureInfo(NAudioDevice Device)
{
	public required int SampleRate { get; init; }

	public required int Bits { get; init; }

	public required TimeSpan BufferDuration { get; init; }

	public string? FileToWriteRecording { get; init; } = null;

	public bool UseAudioOutput { get; init; } = false;

	public bool UseMicrophone { get; init; } = false;
}
