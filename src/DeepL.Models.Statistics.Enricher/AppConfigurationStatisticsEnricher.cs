using DeepL.Models.Configuration;

namespace DeepL.Models.Statistics.Enricher;

// Adds which app configuration settings are configured somewhere (registry, environment, command line, local
// settings) rather than left at their default, and where. Values are left out: some are credentials.
internal sealed class AppConfigurationStatisticsEnricher(
    IAppConfigurationRegistry appConfigurationRegistry,
    IAppConfiguration appConfiguration) : IStatisticEnricher
{
    public void Enrich(Statistic statistic)
    {
        var configured = statistic.ClientInformation.AppConfiguration;
        foreach (var settingName in appConfigurationRegistry.RegisteredSettingNames.ToList())
        {
            var source = appConfiguration.GetSource(settingName);
            if (source != AppConfigurationSource.Default)
            {
                configured[settingName] = source;
            }
        }
    }
}
