namespace DeepL.Utilities.Audio;

public interface IAudioService
{
	IEnumerable<IAudioDevice> AudioDevices { get; }

	IAudioDevice DefaultAudioDevice { get; }

	IAudioCapture CreateAudioCapture(
		IAudioService.AudioCaptureType audioCaptureType,
		int sampleRate = 16000,
		int bits = 16,
		TimeSpan? bufferDuration = null,
		IAudioDevice? capturingDevice = null,
		string? writeRecordingToFile = null);

	public enum AudioCaptureType
	{
		AudioOutput,

		Microphone,

		AudioOutputAndMicrophone,
	}
}
