using DeepL.Utilities.Shell;

namespace DeepL.Models.Statistics.Enricher;

// Adds whether the app runs with administrator rights (Unknown until that has been determined).
internal sealed class AdminEnricher(ICurrentAdminStatus currentAdminStatus) : IStatisticEnricher
{
    public void Enrich(Statistic statistic)
    {
        statistic.ClientInformation.AppInformation.AdminStatus = currentAdminStatus.AdminStatus;
    }
}
