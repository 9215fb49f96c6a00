/*
 * Lists audio endpoints and creates captures from a source choice, format, buffer length, device
 * and optional recording file.
 */
namespace DeepL.Utilities.Audio;

public interface IAudioService
{
	IEnumerable<IAudioDevice> AudioDevices { get; }

	IAudioDevice DefaultAudioDevice { get; }

	IAudioCapture CreateAudioCapture(
		IAudioService.AudioCaptureType audioCaptureType,
		int sampleRate = 16000,
		int bitDepth = 16,
		TimeSpan? bufferTime = null,
		IAudioDevice? audioDevice = null,
		string? filePathIfCapturesToFile = null);

	/// <summary>
	/// Selects which sources a capture records.
	/// </summary>
	public enum AudioCaptureType
	{
		AudioOutput,

		Microphone,

		AudioOutputAndMicrophone,
	}
}
