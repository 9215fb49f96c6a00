/*
 * Records a change of interface language, keeping both the previous and the new culture as passed
 * in.
 */
using System.Globalization;

namespace DeepL.Models.Statistics.Domain;

public sealed class UiLanguageChangedStatistic : Statistic
{

    public UiLanguageChangedStatistic(CultureInfo fromLanguage, CultureInfo toLanguage)
    {
        FromLanguage = fromLanguage;
        ToLanguage = toLanguage;
    }

    public CultureInfo FromLanguage { get; }
    public CultureInfo ToLanguage { get; }
}
