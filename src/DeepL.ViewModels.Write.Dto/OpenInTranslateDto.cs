/*
 * Converts between a dynamic payload and a typed record holding the source text and source app
 * name. ToDynamic writes the same camelCase keys that the JSON attributes name, and OfDynamic
 * reads those keys back.
 */
using System.Dynamic;
using Newtonsoft.Json;
using DeepL.Utilities;

namespace DeepL.ViewModels.Write.Dto;

public sealed record OpenInTranslateDto
{
    [JsonProperty("sourceText")]
    public string SourceText { get; init; } = string.Empty;

    /// <summary>
    /// This property has no initializer, so it is null when the record is built directly; OfDynamic
    /// sets it to string.Empty instead.
    /// </summary>
    [JsonProperty("sourceAppName")]
    public string SourceAppName { get; set; }

    /// <summary>
    /// Each key falls back to string.Empty when Dynamics.IsPropertyExist reports it absent, so a
    /// payload with neither key gives two empty strings.
    /// </summary>
    public static OpenInTranslateDto OfDynamic(dynamic request)
    {
        return new OpenInTranslateDto
        {
            SourceText = Dynamics.IsPropertyExist(request, "sourceText")
                ? request.sourceText
                : string.Empty,
            SourceAppName = Dynamics.IsPropertyExist(request, "sourceAppName")
                ? request.sourceAppName
                : string.Empty
        };
    }

    public ExpandoObject ToDynamic()
    {
        dynamic expando = new ExpandoObject();
        expando.sourceText = SourceText;
        expando.sourceAppName = SourceAppName;
        return expando;
    }
}
