/*
 * Holds the fixed language lists and resolves language codes to cultures. It also builds localized
 * language names and relative time texts from the current texts. The list of UI languages is
 * copied once, when the instance is built. Every text, by contrast, is read from CurrentTexts at
 * call time, so it follows later language changes. Failed code lookups are logged and reported as
 * false rather than thrown, except through ResolveLanguageCode.
 */
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.CompilerServices;
using DeepL.Models.Localization;
using DeepL.Utilities.DI;
using DeepL.Utilities.Logging;
using JetBrains.Annotations;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.Localization;

/// <inheritdoc />
internal sealed class Cultures(ILogger logger, ICurrentTextsViewModel currentTextsViewModel) : ICultures, IContainerInstance
{
    /// <summary>
    /// Returns the static array itself, so this property and the static field share one instance.
    /// </summary>
    public CultureInfo[] SupportedTargetLanguages { get; } = nativeTextTranslationSupportedLanguages;

    /// <summary>
    /// Computed once at construction; options added to the texts view model later are not reflected
    /// here.
    /// </summary>
    public CultureInfo[] SupportedUiLanguages { get; } = currentTextsViewModel.AvailableOptions.Select(option => option.CultureInfo).ToArray();

    public CultureInfo[] SupportedAudioSourceLanguages { get; } = [CultureInfos.English, CultureInfos.German];

    public CultureInfo[] SupportedAudioTranslationTargetLanguages { get; } = [CultureInfos.English, CultureInfos.German];

    /// <summary>
    /// CultureViewModel.IsSupportingFormalityAsTargetLanguage tests membership in this list by
    /// CultureInfo equality.
    /// </summary>
    public CultureInfo[] FormalitySupportedLanguages { get; } =
    [
        CultureInfos.Dutch,
        CultureInfos.French,
        CultureInfos.German,
        CultureInfos.Italian,
        CultureInfos.Japanese,
        CultureInfos.Polish,
        CultureInfos.Portuguese,
        CultureInfos.PortugueseBr,
        CultureInfos.PortuguesePt,
        CultureInfos.Russian,
        CultureInfos.SpanishEs
    ];

    /// <summary>
    /// Keyed by source culture; each value lists the target cultures for which formality is not
    /// supported, so Korean to Japanese is rejected. CultureViewModel treats a source missing from
    /// the dictionary as supporting every target.
    /// </summary>
    public IDictionary<CultureInfo, CultureInfo[]> FormalityUnsupportedLanguagePairs { get; } = new Dictionary<CultureInfo, CultureInfo[]>
    {
        { CultureInfos.Korean, [CultureInfos.Japanese] }
    };

    /// <inheritdoc />
    public CultureInfo ResolveLanguageCode(string languageCode)
    {
        // Throws UnsupportedLanguageCodeException for every code the Try variant rejects,
        // including blank and invariant codes.
        if (!TryResolveLanguageCode(languageCode, out CultureInfo? cultureInfo))
            throw new UnsupportedLanguageCodeException(languageCode);
        return cultureInfo;
    }

    public bool TryResolveLanguageCode(string languageCode, [NotNullWhen(true)] out CultureInfo? result)
    {
        // A code is accepted only if it is not blank, resolves to a culture and is not the
        // invariant culture; the blank check also keeps null away from GetCultureInfo.
        if (!string.IsNullOrWhiteSpace(languageCode) && TryResolveCultureInfo(languageCode) is { } cultureInfo
            && !cultureInfo.Equals(CultureInfo.InvariantCulture))
        {
            result = cultureInfo;
            return true;
        }
        else
        {
            result = null;
            return false;
        }
    }

    private CultureInfo? TryResolveCultureInfo(string languageCode)
    {
        try
        {
            // GetCultureInfo throws CultureNotFoundException for a name it does not know.
            return CultureInfo.GetCultureInfo(languageCode);
        }
        catch (CultureNotFoundException e)
        {
            // Unknown names are logged as warnings and any other failure as an error; both paths
            // return null, so TryResolveLanguageCode returns false.
            logger.Warning("Could not resolve language code '{Code}' to culture info: {Exception}", languageCode, e);
            return null;
        }
        catch (Exception e)
        {
            logger.Error("Could not resolve language code '{Code}' to culture info: {Exception}", languageCode, e);
            return null;
        }
    }

    /// <inheritdoc />
    public string GetLocalizedLanguageName(CultureInfo language)
    {
        // When the current texts give no localized name, the framework DisplayName of the culture
        // is used.
        return TryGetLocalizedLanguageName(language) ?? language.DisplayName;
    }

    public string? TryGetLocalizedLanguageName(CultureInfo language)
    {
        // The key is built from the culture name in lower case with hyphens replaced, so "pt-BR"
        // becomes "language_name_pt_br".
        string key = $"language_name_{language.Name.ToLowerInvariant().Replace("-", "_")}";
        return currentTextsViewModel.CurrentTexts.GetTextByKey(key);
    }

    /// <inheritdoc />
    public string GetHumanReadableElapsedTimeText(TimeSpan elapsedTime, DateTimeOffset timestamp)
    {
        // Buckets are checked from small to large and every count is truncated. A negative elapsed
        // time also lands in this first branch.
        if (elapsedTime.TotalMinutes < 1)
        {
            return currentTextsViewModel.CurrentTexts.timespan_justNow;
        }
        else if (elapsedTime.TotalHours < 1)
        {
            // For example, 90 seconds gives TotalMinutes 1.5, which truncates to 1 and selects
            // timespan_minute_one; 150 minutes instead falls to the hour branch and gives 2.
            int minutes = (int)elapsedTime.TotalMinutes;
            return minutes switch
            {
                1 => currentTextsViewModel.CurrentTexts.timespan_minute_one,
                _ => currentTextsViewModel.CurrentTexts.timespan_minute_more.Replace("{0}", minutes.ToString())
            };
        }
        else if (elapsedTime.TotalDays < 1)
        {
            int hours = (int)elapsedTime.TotalHours;
            return hours switch
            {
                1 => currentTextsViewModel.CurrentTexts.timespan_hour_one,
                _ => currentTextsViewModel.CurrentTexts.timespan_hour_more.Replace("{0}", hours.ToString())
            };
        }
        else if (elapsedTime.TotalDays is >= 1 and < 7)
        {
            // Only 1 to 6 days reach this branch; for example, 36 hours truncates to 1 day.
            int days = (int)elapsedTime.TotalDays;
            return days switch
            {
                1 => currentTextsViewModel.CurrentTexts.timespan_day_one,
                _ => currentTextsViewModel.CurrentTexts.timespan_day_more.Replace("{0}", days.ToString())
            };
        }
        else if (elapsedTime.TotalDays is >= 7 and <= 28)
        {
            // From 7 to 28 days the count is whole weeks, so 20 days gives 2 and 28 days gives 4.
            int weeks = (int)(elapsedTime.TotalDays / 7);
            return weeks switch
            {
                1 => currentTextsViewModel.CurrentTexts.timespan_week_one,
                _ => currentTextsViewModel.CurrentTexts.timespan_week_more.Replace("{0}", weeks.ToString())
            };
        }
        else
        {
            // Past 28 days the absolute date is shown with the invariant short date pattern
            // (month/day/year), whatever the UI language.
            return timestamp.ToString("d", CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// All language codes/cultures that are supported by native text translations
    /// </summary>
    internal static readonly CultureInfo[] nativeTextTranslationSupportedLanguages =
    [
        CultureInfos.Acehnese,
        CultureInfos.Afrikaans,
        CultureInfos.Albanian,
        CultureInfos.Arabic,
        CultureInfos.Aragonese,
        CultureInfos.Armenian,
        CultureInfos.Assamese,
        CultureInfos.Aymara,
        CultureInfos.Azerbaijani,
        CultureInfos.Basque,
        CultureInfos.Bashkir,
        CultureInfos.Belarusian,
        CultureInfos.Bengali,
        CultureInfos.Bhojpuri,
        CultureInfos.Bosnian,
        CultureInfos.Breton,
        CultureInfos.Bulgarian,
        CultureInfos.Burmese,
        CultureInfos.Cantonese,
        CultureInfos.Catalan,
        CultureInfos.Cebuano,
        CultureInfos.ChineseSimplified,
        CultureInfos.ChineseTraditional,
        CultureInfos.Croatian,
        CultureInfos.Czech,
        CultureInfos.Danish,
        CultureInfos.Dari,
        CultureInfos.Dutch,
        CultureInfos.EnglishGb,
        CultureInfos.EnglishUs,
        CultureInfos.Esperanto,
        CultureInfos.Estonian,
        CultureInfos.Finnish,
        CultureInfos.French,
        CultureInfos.Galician,
        CultureInfos.Georgian,
        CultureInfos.German,
        CultureInfos.Greek,
        CultureInfos.Guarani,
        CultureInfos.Gujarati,
        CultureInfos.HaitianCreole,
        CultureInfos.Hausa,
        CultureInfos.Hebrew,
        CultureInfos.Hindi,
        CultureInfos.Hungarian,
        CultureInfos.Icelandic,
        CultureInfos.Igbo,
        CultureInfos.Indonesian,
        CultureInfos.Irish,
        CultureInfos.Italian,
        CultureInfos.Japanese,
        CultureInfos.Javanese,
        CultureInfos.Kapampangan,
        CultureInfos.Kazakh,
        CultureInfos.Konkani,
        CultureInfos.Korean,
        CultureInfos.KurdishKurmanji,
        CultureInfos.KurdishSorani,
        CultureInfos.Kyrgyz,
        CultureInfos.Latin,
        CultureInfos.Latvian,
        CultureInfos.Lingala,
        CultureInfos.Lithuanian,
        CultureInfos.Lombard,
        CultureInfos.Luxembourgish,
        CultureInfos.Macedonian,
        CultureInfos.Maithili,
        CultureInfos.Malagasy,
        CultureInfos.Malay,
        CultureInfos.Malayalam,
        CultureInfos.Maltese,
        CultureInfos.Maori,
        CultureInfos.Marathi,
        CultureInfos.Mongolian,
        CultureInfos.Nepali,
        CultureInfos.Norwegian,
        CultureInfos.Occitan,
        CultureInfos.Oromo,
        CultureInfos.Pangasinan,
        CultureInfos.Pashto,
        CultureInfos.Persian,
        CultureInfos.Polish,
        CultureInfos.PortuguesePt,
        CultureInfos.PortugueseBr,
        CultureInfos.Punjabi,
        CultureInfos.Quechua,
        CultureInfos.Romanian,
        CultureInfos.Russian,
        CultureInfos.Sanskrit,
        CultureInfos.Serbian,
        CultureInfos.Sesotho,
        CultureInfos.Sicilian,
        CultureInfos.Slovenian,
        CultureInfos.Slovak,
        CultureInfos.Spanish,
        CultureInfos.SpanishLatinAmerican,
        CultureInfos.Sundanese,
        CultureInfos.Swahili,
        CultureInfos.Swedish,
        CultureInfos.Tagalog,
        CultureInfos.Tajik,
        CultureInfos.Tamil,
        CultureInfos.Tatar,
        CultureInfos.Telugu,
        CultureInfos.Tsonga,
        CultureInfos.Tswana,
        CultureInfos.Turkish,
        CultureInfos.Turkmen,
        CultureInfos.Ukrainian,
        CultureInfos.Urdu,
        CultureInfos.Uzbek,
        CultureInfos.Vietnamese,
        CultureInfos.Welsh,
        CultureInfos.Wolof,
        CultureInfos.Yiddish,
        CultureInfos.Xhosa,
        CultureInfos.Zulu
    ];
}
