/*
 * Stamps each statistic's client information with the user's theme setting and the detected OS
 * theme, translated into the statistic theme enum; the theming view model is only resolved on the
 * first Enrich call.
 */
using DeepL.Models.Statistics;
using DeepL.Models.Statistics.ClientInformation;
using DeepL.Models.Theming;

namespace DeepL.ViewModels.Theming;

/// <inheritdoc cref="IStatisticEnricher"/>
internal class UiThemeEnricher(Lazy<IUiThemingViewModel> uiThemeViewModel) : IStatisticEnricher
{
    /// <inheritdoc />
    public void Enrich(Statistic statistic)
    {
        // Reading Value here creates the view model if it does not exist yet.
        statistic.ClientInformation.UserUiTheme = ToStatisticTheme(uiThemeViewModel.Value.UiTheme);
        statistic.ClientInformation.OsUiTheme = ToStatisticTheme(uiThemeViewModel.Value.OsTheme);
    }

    private static StatisticUiTheme ToStatisticTheme(UiTheme theme)
    {
        // Any value outside Dark, Light and System maps to Undefined.
        return theme switch
        {
            UiTheme.Dark => StatisticUiTheme.Dark,
            UiTheme.Light => StatisticUiTheme.Light,
            UiTheme.System => StatisticUiTheme.System,
            _ => StatisticUiTheme.Undefined
        };
    }
}
