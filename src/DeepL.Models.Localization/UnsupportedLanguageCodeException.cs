namespace DeepL.Models.Localization;

/// <summary>A language code that no culture can be resolved for.</summary>
public sealed class UnsupportedLanguageCodeException(string languageCode)
    : Exception($"Unsupported language code '{languageCode}'.")
{
    public string LanguageCode { get; } = languageCode;
}
