using DeepL.Models.Localization;
using DeepL.Models.Translator;
using Newtonsoft.Json;

namespace DeepL.ViewModels.Translator.Dto;

// The languages and source text the translator page is set to, as the page reads them.
public sealed class TranslatorStateDto(TranslatorState translatorState, ITextTranslationLanguageMapper languageMapper)
{
    [JsonProperty("sourceLang")]
    public string SourceLanguage { get; } = languageMapper.ToSourceLanguageCode(translatorState.SourceLanguage);

    [JsonProperty("targetLang")]
    public string TargetLanguage { get; } = languageMapper.ToTargetLanguageCode(translatorState.TargetLanguage);

    [JsonProperty("sourceText")]
    public string SourceText { get; } = translatorState.SourceText;
}
