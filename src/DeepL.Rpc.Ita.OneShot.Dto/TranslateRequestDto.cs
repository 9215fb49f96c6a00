/*
 * Forms the JSON body of a translate call, which the request factory builds from a single source
 * text.
 */
using Newtonsoft.Json;

namespace DeepL.Rpc.Ita.OneShot.Dto;

internal sealed record TranslateRequestDto {
	[JsonProperty("text")] public string[] Texts { get; set; } = [];

	[JsonProperty("target_lang")] public string TargetLanguageCode { get; set; } = string.Empty;

	[JsonProperty("language_model")] public string LanguageModel { get; set; } = "next-gen";

	[JsonProperty("app_information")] public AppInformationDto AppInformation { get; set; } = new();

	/// <summary>
	/// Null source and glossary values are left out of the JSON; CreateTranslateRequest never sets
	/// the source, so its requests carry no source_lang key.
	/// </summary>
	[JsonProperty(NullValueHandling = NullValueHandling.Ignore, PropertyName = "source_lang")]
	public string? SourceLanguageCode { get; set; }

	[JsonProperty(NullValueHandling = NullValueHandling.Ignore, PropertyName = "glossary_id")]
	public string? GlossaryId { get; set; }
}
