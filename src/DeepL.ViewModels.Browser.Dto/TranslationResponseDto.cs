/*
 * Holds translated text fields read from browser JSON and turns them into a TransformedTextInfo.
 * Missing or unknown values become fixed defaults instead of errors.
 */
using DeepL.Models.Browser;
using DeepL.Models.Localization;
using Newtonsoft.Json;

namespace DeepL.ViewModels.Browser.Dto;

public sealed class TranslatedTextInfoDto
{
    [JsonProperty("sourceLang")]
    public string? SourceLanguage { get; set; }

    [JsonProperty("selectedSourceLang")]
    public string? SelectedSourceLanguage { get; set; }

    [JsonProperty("targetLang")]
    public string? TargetLanguage { get; set; }

    [JsonProperty("translatedText")]
    public string? TranslatedText { get; set; }

    [JsonProperty("trigger")]
    public string? Trigger { get; set; }

    [JsonProperty("selection")]
    public string? Selection { get; set; }

    public TransformedTextInfo ToTranslatedTextInfo(ICultures cultures)
    {
        // A null translated text becomes an empty string.
        var translatedText = TranslatedText ?? string.Empty;

        // A null or unresolvable target language code falls back to English.
        var targetLanguage = cultures.TryResolveLanguageCode(TargetLanguage, out var cultureInfo)
            ? cultureInfo
            : CultureInfos.English;

        // Matching lower-cases the text first, so "Click" and "CLICK" both map to Click. Null or
        // any other text gives Unspecified, and the selection mapping below works the same way.
        var trigger = Trigger?.ToLowerInvariant() switch
        {
            "click" => TransformedTextInfo.Trigger.Click,
            "shortcut" => TransformedTextInfo.Trigger.Shortcut,
            _ => TransformedTextInfo.Trigger.Unspecified
        };

        var selection = Selection?.ToLowerInvariant() switch
        {
            "full" => TransformedTextInfo.Selection.Full,
            "partial" => TransformedTextInfo.Selection.Partial,
            _ => TransformedTextInfo.Selection.Unspecified
        };

        return new TransformedTextInfo(translatedText, targetLanguage, trigger, selection);
    }
}
