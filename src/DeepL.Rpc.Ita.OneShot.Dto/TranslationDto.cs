/*
 * Holds one translated text with the source language the service detected.
 */
using Newtonsoft.Json;

namespace DeepL.Rpc.Ita.OneShot.Dto;

internal sealed record TranslationDto {
	[JsonProperty("detected_source_language")]
	public string DetectedSourceLanguage { get; init; } = string.Empty;

	[JsonProperty("text")] public string Text { get; init; } = string.Empty;
}
