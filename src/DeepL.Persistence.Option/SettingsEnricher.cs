using DeepL.Models.Oidc.Api;
using DeepL.Models.Statistics;
using DeepL.Models.Statistics.ClientInformation;
using DeepL.Models.Theming;
using DeepL.Models.OptionsHandling;
using DeepL.Models.TranslationHistory;

namespace DeepL.Persistence.Option;

// Adds the user's settings to a statistic: the UI theme chosen in the preferences (the container also hands in the
// translation history consent, the user and the shortcut status; the statistic's client information has no place for them).
internal sealed class SettingsEnricher(
    OptionsRepository optionsRepository,
    ITranslationHistoryConsent translationHistoryConsent,
    ICurrentUser currentUser,
    IShortcutStatusChanger shortcutStatusChanger) : IStatisticEnricher
{
    public void Enrich(Statistic statistic)
    {
        statistic.ClientInformation.UserUiTheme = optionsRepository.Entity.InstancePreferences.UserUiTheme switch
        {
            UiTheme.Light => StatisticUiTheme.Light,
            UiTheme.Dark => StatisticUiTheme.Dark,
            UiTheme.OsTheme => StatisticUiTheme.System,
            _ => StatisticUiTheme.Undefined
        };
    }
}
