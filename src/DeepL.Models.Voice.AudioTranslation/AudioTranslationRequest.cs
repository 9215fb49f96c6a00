/*
 * Carries the input for one AudioTranslation. Capture type and target language are fixed by the
 * constructor, while options and spoken language are set by initializer.
 */
using System.Globalization;
using DeepL.Utilities.Audio;
using DeepL.Utilities.DI;

namespace DeepL.Models.Voice.AudioTranslation;

public sealed class AudioTranslationRequest
{
	public CultureInfo TargetLanguage { get; }
	
	public IAudioService.AudioCaptureType AudioCaptureType { get; }

	public AudioTranslationOptions AudioTranslationOptions { get; init; } = new();

	/// <summary>
	/// This value is passed as is when the audio input session is created, including when it is
	/// null.
	/// </summary>
	public CultureInfo? SpokenLanguage { get; init; }

	public AudioTranslationRequest(IAudioService.AudioCaptureType audioCaptureType, CultureInfo targetLanguage)
	{
		AudioCaptureType = audioCaptureType;
		TargetLanguage = targetLanguage;
	}
}
