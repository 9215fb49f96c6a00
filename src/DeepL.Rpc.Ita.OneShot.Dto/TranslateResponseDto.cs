/*
 * Wraps the translations array of a translate reply, which stays empty when the key is absent.
 */
using Newtonsoft.Json;

namespace DeepL.Rpc.Ita.OneShot.Dto;

internal sealed record TranslateResponseDto {
	[JsonProperty("translations")] public TranslationDto[] Translations { get; set; } = [];
}
