/*
 * Carries rewritten text, the trigger that produced it and its language between JSON, dynamic
 * payload objects and the app's TransformedTextInfo. OfDynamic and ToDynamic use the same keys.
 */
using System.Dynamic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DeepL.Models.Browser;
using DeepL.Models.Localization;
using DeepL.Utilities;

namespace DeepL.ViewModels.Write.Dto;

public class RewrittenTextDto {
    [JsonProperty("rewrittenText")]
    public string? RewrittenText { get; set; }

    [JsonProperty("trigger")]
    public string? Trigger { get; set; }

    [JsonProperty("textLang")]
    public string? TextLanguage { get; set; }

    /// <summary>
    /// A null text becomes empty and an unresolvable language falls back to English. The stored
    /// Trigger is ignored: the result always gets Trigger.Other and Selection.All.
    /// </summary>
    public TransformedTextInfo ToTransformedTextInfo(ICultures cultures) => new(
        RewrittenText ?? string.Empty,
        cultures.TryResolveLanguageCode(TextLanguage, out var languageCode) ? languageCode : CultureInfos.English,
        TransformedTextInfo.Trigger.Other,
        TransformedTextInfo.Selection.All);

    /// <summary>
    /// Each absent property becomes an empty string rather than null.
    /// </summary>
    public static RewrittenTextDto OfDynamic(dynamic payload) {
        return new RewrittenTextDto {
            RewrittenText = Dynamics.IsPropertyExist(payload, "rewrittenText") ? payload.rewrittenText : string.Empty,
            Trigger = Dynamics.IsPropertyExist(payload, "trigger") ? payload.trigger : string.Empty,
            TextLanguage = Dynamics.IsPropertyExist(payload, "textLanguage") ? payload.textLanguage : string.Empty,
        };
    }

    public ExpandoObject ToDynamic() {
        dynamic jsException = new ExpandoObject();
        jsException.rewrittenText = RewrittenText;
        jsException.textLanguage = TextLanguage;
        jsException.trigger = Trigger;
        return jsException;
    }
}
