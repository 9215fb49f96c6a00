using System.Globalization;

namespace DeepL.Models.Localization;

/// <summary>Language codes of the web translator's state (TranslatorStateDto): sources without variant, targets with.</summary>
public interface ITextTranslationLanguageMapper
{
    /// <summary>"en", "pt", "zh" for any variant of the language.</summary>
    string ToSourceLanguageCode(CultureInfo language);

    /// <summary>The culture name ("en-US", "pt-BR", "zh-Hans", "de").</summary>
    string ToTargetLanguageCode(CultureInfo language);
}
