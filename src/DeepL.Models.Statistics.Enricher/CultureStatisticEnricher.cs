using DeepL.Utilities.Culture;

namespace DeepL.Models.Statistics.Enricher;

// Adds the app's UI language and the operating system's language.
internal sealed class CultureStatisticEnricher : IStatisticEnricher
{
    public required ICurrentCultureInfo CurrentCultureInfo { get; init; }

    public void Enrich(Statistic statistic)
    {
        statistic.ClientInformation.UiLanguage = CurrentCultureInfo.CurrentCulture;
        statistic.ClientInformation.OsLanguage = CurrentCultureInfo.OsCulture;
    }
}
