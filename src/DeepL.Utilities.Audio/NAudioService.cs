/*
 * Implements the audio service on NAudio. The constructor snapshots the active playback endpoints
 * into device wrappers and picks the default loopback endpoint. CreateAudioCapture turns a request
 * into capture settings for the injected capture factory.
 */
using DeepL.Utilities.DI;

using NAudio.CoreAudioApi;
using NAudio.Wave;

namespace DeepL.Utilities.Audio;

internal sealed class NAudioService : IAudioService, IContainerInstance, IDisposable
{
	private readonly Func<NAudioCaptureInfo, NAudioCapture> audioCaptureFactory;

	public IEnumerable<IAudioDevice> AudioDevices { get; }

	public IAudioDevice DefaultAudioDevice { get; }

	public NAudioService(
		Func<NAudioCaptureInfo, NAudioCapture> audioCaptureFactory,
		Func<MMDevice, NAudioDevice> audioDeviceFactory)
	{
		this.audioCaptureFactory = audioCaptureFactory;

		AudioDevices = new MMDeviceEnumerator()
			.EnumerateAudioEndPoints(DataFlow.Render, DeviceState.Active)
			.Select(audioDeviceFactory)
			.ToList();

		MMDevice defaultDevice = WasapiLoopbackCapture.GetDefaultLoopbackCaptureDevice();
		// The default is matched by endpoint ID so it reuses the listed wrapper; only a default
		// missing from the list gets a new wrapper.
		DefaultAudioDevice = AudioDevices.FirstOrDefault(device => ((NAudioDevice)device).MMDevice.ID.Equals(defaultDevice.ID))
			?? audioDeviceFactory.Invoke(defaultDevice);
	}

	public IAudioCapture CreateAudioCapture(
		IAudioService.AudioCaptureType audioCaptureType,
		int sampleRate = 16000,
		int bits = 16,
		TimeSpan? bufferDuration = null,
		IAudioDevice? capturingDevice = null,
		string? writeRecordingToFile = null)
	{
		// A null device, or one that is not an NAudioDevice, falls back to the default; the buffer
		// defaults to 10 seconds.
		NAudioCaptureInfo captureInfo = new(capturingDevice as NAudioDevice ?? (NAudioDevice)DefaultAudioDevice)
		{
			SampleRate = sampleRate,
			Bits = bits,
			BufferDuration = bufferDuration ?? TimeSpan.FromSeconds(10),
			FileToWriteRecording = writeRecordingToFile,
			UseMicrophone = audioCaptureType is IAudioService.AudioCaptureType.Microphone or IAudioService.AudioCaptureType.AudioOutputAndMicrophone,
			UseAudioOutput = audioCaptureType is IAudioService.AudioCaptureType.AudioOutput or IAudioService.AudioCaptureType.AudioOutputAndMicrophone,
		};

		// The capture is returned unstarted, so callers must call StartCapture before data flows.
		return audioCaptureFactory.Invoke(captureInfo);
	}

	public void Dispose()
	{
		foreach (IAudioDevice audioDevice in AudioDevices)
		{
			audioDevice.Dispose();
		}
	}
}
