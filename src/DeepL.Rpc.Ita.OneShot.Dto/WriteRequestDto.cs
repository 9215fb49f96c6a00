/*
 * Holds the JSON request body for a write call; the attributes set each key name.
 */
using Newtonsoft.Json;

namespace DeepL.Rpc.Ita.OneShot.Dto;

internal sealed record WriteRequestDto
{
    [JsonProperty("text")] public string[] Texts { get; set; } = [];

    /// <summary>
    /// Left out of the JSON when null, while a null style variant is still written.
    /// </summary>
    [JsonProperty("requested_language", NullValueHandling = NullValueHandling.Ignore)]
    public string? RequestedLanguage { get; set; }

    [JsonProperty("style_variant")] public string? StyleVariant { get; set; }
    [JsonProperty("app_information")] public AppInformationDto AppInformation { get; set; } = new();
}
