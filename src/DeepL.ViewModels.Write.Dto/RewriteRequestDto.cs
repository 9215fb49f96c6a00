/*
 * Models the JSON body of a rewrite request through Newtonsoft.Json attributes: the constructor
 * builds the format list, and callers set text, language, variant and style in an object
 * initializer.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace DeepL.ViewModels.Write.Dto;

public record RewriteRequestDto
{
    public RewriteRequestDto(IDictionary<string, object>? sourceTextFormats)
    {
        // Runs after the [] initializer, so a null dictionary leaves the list null; each key
        // becomes Format and each value becomes Content.
        SourceTextFormats = sourceTextFormats?.Select(item => new SourceTextFormat(item.Key, item.Value)).ToList();
    }

    [JsonProperty("sourceText")]
    public required string SourceText { get; init; } = string.Empty;

    [JsonProperty("sourceLang")]
    public required string SourceLanguage { get; init; } = string.Empty;

    /// <summary>
    /// A null variant omits the key from the JSON.
    /// </summary>
    [JsonProperty("sourceLangVariant", NullValueHandling = NullValueHandling.Ignore)]
    public required string? SourceLanguageVariant { get; init; }

    [JsonProperty("writeStyle", NullValueHandling = NullValueHandling.Ignore)]
    public required string WriteStyleName { get; init; } = string.Empty;

    [JsonProperty("sourceAppName")]
    public string SourceAppName { get; set; }

    [JsonProperty("sourceTextFormats")]
    public List<SourceTextFormat> SourceTextFormats { get; set; } = [];
}
