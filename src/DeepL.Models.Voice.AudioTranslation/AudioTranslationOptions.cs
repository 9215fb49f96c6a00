/*
 * Holds tuning values for one audio translation run. The defaults are 15-second builder buffers
 * and zero update intervals, meaning per-chunk updates. They also set 16 kHz signed 16-bit audio
 * and a 10-second capture buffer.
 */
using DeepL.Utilities.Audio;

namespace DeepL.Models.Voice.AudioTranslation;

public sealed record AudioTranslationOptions
{
	public TimeSpan TranscriptionBuffer { get; init; } = TimeSpan.FromSeconds(15);
	public TimeSpan TranslationBuffer { get; init; } = TimeSpan.FromSeconds(15);
	
	public TimeSpan TranscriptionUpdateInterval { get; init; } = TimeSpan.Zero;
	public TimeSpan TranslationUpdateInterval { get; init; } = TimeSpan.Zero;
	
	public string? AudioRecordingFilePath { get; init; }
	public int AudioSampleRate { get; init; } = 16000;

	public VoiceSampleFormat AudioSampleFormat { get; init; } = VoiceSampleFormat.Signed16;

	public TimeSpan AudioBuffer { get; init; } = TimeSpan.FromSeconds(10);
	/// <summary>
	/// When this is null, AudioTranslation uses the audio service's default device.
	/// </summary>
	public IAudioDevice? AudioDevice { get; init; }
}
