/*
 * Records mono audio from the microphone, an endpoint's output loopback, or both, into one bounded
 * buffer that callers drain with ReadAudioData. StartCapture must come first: it creates the
 * recorders, buffer and optional WAV writer. Each DataAvailable event appends the chunk, updates
 * the metrics and emits a signal telling readers to pull. StopCapture tears this down and discards
 * unread data, and Dispose calls it before releasing the signal subject.
 */
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;

using DeepL.Utilities.Extensions;
using DeepL.Utilities.Logging;

using NAudio.Wave;

namespace DeepL.Utilities.Audio;

internal sealed class NAudioCapture : IAudioCapture, IDisposable
{
	private readonly AudioCaptureMetrics captureMetrics;

	private readonly NAudioCaptureInfo captureInfo;

	private readonly ILogger logger;

	private readonly NAudio.CoreAudioApi.MMDevice device;

	private readonly Subject<Unit> audioDataReceivedSignalsSubject = new();

	private BufferedWaveProvider? waveBuffer;

	private WaveIn? microphoneInputCapture;

	private WasapiLoopbackCapture? audioOutputCapture;

	private WaveFileWriter? waveFileWriter;

	private readonly System.Reactive.Disposables.CompositeDisposable compositeDisposable = new();

	private DateTimeOffset? lastCaptureTimestamp;

	/// <summary>
	/// Serializes the data handler, since the microphone and loopback recorders can both raise
	/// DataAvailable.
	/// </summary>
	private readonly object audioDataLock = new();

	public IObservable<Unit> ObserveAudioDataReceivedSignals => audioDataReceivedSignalsSubject.AsObservable();

	public IAudioCaptureMetrics CaptureMetrics => captureMetrics;

	public NAudioCapture(NAudioCaptureInfo captureInfo,
		ILogger logger)
	{
		this.captureInfo = captureInfo;
		this.logger = logger;
		this.captureMetrics = new AudioCaptureMetrics()
		{
			SampleRate = this.captureInfo.SampleRate,
			Bits = this.captureInfo.Bits,
			MaxBufferedDuration = this.captureInfo.BufferDuration,
			FileToWriteRecording = this.captureInfo.FileToWriteRecording,
		};

		this.device = this.captureInfo.Device.MMDevice;

		this.audioDataReceivedSignalsSubject.DisposeLaterBy(compositeDisposable);
	}

	public void StartCapture()
	{
		captureMetrics.CapturedByteCount = 0;
		captureMetrics.CaptureStartTimestamp = DateTimeOffset.UtcNow;
		captureMetrics.CaptureEndTimestamp = null;
		captureMetrics.CapturedBytesPerSecond = 0;

		WaveFormat waveFormat = new(captureMetrics.SampleRate, captureMetrics.Bits, 1);
		// The microphone uses WaveIn's default input device; the device from the capture settings
		// only drives loopback.
		if (captureInfo.UseMicrophone)
		{
			microphoneInputCapture = new WaveIn()
			{
				WaveFormat = waveFormat,
			};
			microphoneInputCapture.DataAvailable += OnAudioDataAvailable;
			microphoneInputCapture.StartRecording();
		}

		if (captureInfo.UseAudioOutput)
		{
			audioOutputCapture = new WasapiLoopbackCapture(device)
			{
				WaveFormat = waveFormat,
			};
			audioOutputCapture.DataAvailable += OnAudioDataAvailable;
			audioOutputCapture.StartRecording();
		}

		// When full, new samples are dropped instead of throwing, and reads return only what is
		// buffered rather than padding with silence.
		waveBuffer = new BufferedWaveProvider(waveFormat, captureMetrics.MaxBufferedDuration)
		{
			DiscardOnBufferOverflow = true,
			ReadFully = false,
		};

		if (captureMetrics.IsWritingFile)
		{
			waveFileWriter = new WaveFileWriter(captureMetrics.FileToWriteRecording, waveFormat);
		}
	}

	private void OnAudioDataAvailable(
		object? _,
		WaveInEventArgs waveInEventArgs)
	{
		// The buffer and writer are null-checked because either may be absent, with no file
		// requested or capture stopped.
		lock (audioDataLock)
		try
		{
			waveBuffer?.AddSamples(waveInEventArgs.Buffer, 0, waveInEventArgs.BytesRecorded);
			waveFileWriter?.Write(waveInEventArgs.Buffer, 0, waveInEventArgs.BytesRecorded);

			captureMetrics.CapturedByteCount += waveInEventArgs.BytesRecorded;

			captureMetrics.BufferedDuration = waveBuffer?.BufferedDuration ?? TimeSpan.Zero;
			captureMetrics.BufferedByteCount = waveBuffer?.BufferedBytes ?? 0;
			// Fill fraction: 2.5 s buffered in a 10 s buffer gives 0.25.
			captureMetrics.BufferedFactor = waveBuffer is null ? 0d : waveBuffer.BufferedDuration.TotalMilliseconds / waveBuffer.BufferDuration.TotalMilliseconds;

			// Rate from the latest chunk only: 3200 bytes arriving 0.1 s after the previous chunk
			// gives 32000 bytes per second; the first chunk leaves the rate unchanged.
			if (lastCaptureTimestamp is DateTimeOffset previousCaptureTimestamp)
			{
				captureMetrics.CapturedBytesPerSecond = waveInEventArgs.BytesRecorded / (DateTimeOffset.UtcNow - previousCaptureTimestamp).TotalSeconds;
			}
			lastCaptureTimestamp = DateTimeOffset.UtcNow;

			audioDataReceivedSignalsSubject.OnNextUnit();
		}
		catch (Exception exception)
		{
			// Exceptions are logged and swallowed so they do not escape into the recorder's event
			// callback.
			logger.Warning("Exception in reading microphone audio data: {Exception}", exception);
		}
	}

	public int ReadAudioData(
		byte[] data,
		int index,
		int length)
	{
		// Returns the bytes actually copied, possibly fewer than length, or 0 when capture is not
		// running; AsSpan throws if index and length fall outside data.
		int bytesRead = waveBuffer?.Read(data.AsSpan(index, length)) ?? 0;

		captureMetrics.BufferedDuration = waveBuffer?.BufferedDuration ?? TimeSpan.Zero;
		captureMetrics.BufferedByteCount = waveBuffer?.BufferedBytes ?? 0;
		captureMetrics.BufferedFactor = waveBuffer is null ? 0d : waveBuffer.BufferedDuration.TotalMilliseconds / waveBuffer.BufferDuration.TotalMilliseconds;

		return bytesRead;
	}

	public void StopCapture()
	{
		captureMetrics.CaptureEndTimestamp = DateTimeOffset.UtcNow;

		if (microphoneInputCapture is not null)
		{
			// Unsubscribing before stopping keeps late events from reaching the handler during
			// teardown.
			microphoneInputCapture.DataAvailable -= OnAudioDataAvailable;
		}
		microphoneInputCapture?.StopRecording();
		microphoneInputCapture?.Dispose();
		microphoneInputCapture = null;

		if (audioOutputCapture is not null)
		{
			audioOutputCapture.DataAvailable -= OnAudioDataAvailable;
		}
		audioOutputCapture?.StopRecording();
		audioOutputCapture?.Dispose();
		audioOutputCapture = null;

		// Unread audio is discarded here, so read it before stopping if it is needed.
		waveBuffer?.ClearBuffer();
		waveBuffer = null;

		// Closing finishes the WAV file so its header reflects the written length.
		waveFileWriter?.Close();
		waveFileWriter?.Dispose();
		waveFileWriter = null;
	}

	public void Dispose()
	{
		StopCapture();
		this.compositeDisposable.Dispose();
	}
}
