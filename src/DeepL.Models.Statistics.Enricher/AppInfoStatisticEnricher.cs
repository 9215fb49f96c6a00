using DeepL.Models.App;

namespace DeepL.Models.Statistics.Enricher;

// Adds the app version, the installation's instance id and the OS version.
internal sealed class AppInfoStatisticEnricher(IAppInfo appInfo) : IStatisticEnricher
{
    public void Enrich(Statistic statistic)
    {
        var appInformation = statistic.ClientInformation.AppInformation;
        appInformation.SemanticVersion = appInfo.SemanticVersion;
        appInformation.InstanceId = appInfo.InstanceId;
        appInformation.OsVersion = appInfo.OsVersion;
    }
}
