/*
 * Source codes drop region and script ("en-GB" gives "en"), while target codes keep the full
 * culture name ("en-GB").
 */
using System.Globalization;
using DeepL.Utilities.DI;

namespace DeepL.Models.Localization;

internal sealed class TextTranslationLanguageMapper : ITextTranslationLanguageMapper, ITransient
{
    public string ToSourceLanguageCode(CultureInfo language) => language.TwoLetterISOLanguageName;

    public string ToTargetLanguageCode(CultureInfo language) => language.Name;
}
