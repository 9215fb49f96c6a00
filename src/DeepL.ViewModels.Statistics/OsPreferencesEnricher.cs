using DeepL.Models.Statistics;

namespace DeepL.ViewModels.Statistics;

// Would add the operating system's preferences; the OS ones the client information has (OS theme, OS language)
// are filled by UiThemeEnricher and CultureStatisticEnricher, so nothing is added here.
internal sealed class OsPreferencesEnricher : IStatisticEnricher
{
    public void Enrich(Statistic statistic)
    {
    }
}
