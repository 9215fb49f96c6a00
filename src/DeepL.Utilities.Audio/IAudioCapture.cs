/*
 * Audio capture contract: start and stop, pull buffered bytes, and get a signal whenever new data
 * arrives.
 */
using System.Reactive;

namespace DeepL.Utilities.Audio;

public interface IAudioCapture : IDisposable
{
	IObservable<Unit> ObserveAudioDataReceivedSignals { get; }

	IAudioCaptureMetrics CaptureMetrics { get; }

	void StartCapture();

	void StopCapture();

	int ReadAudioData(byte[] data, int index, int length);
}
