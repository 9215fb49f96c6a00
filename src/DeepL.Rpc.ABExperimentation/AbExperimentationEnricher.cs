using DeepL.Models.ABExperimentation;
using DeepL.Models.Statistics;

namespace DeepL.Rpc.ABExperimentation;

// Adds the A/B experiments the app runs with, each with its variant.
internal sealed class AbExperimentationEnricher(IAbManageExperiments manageExperiments) : IStatisticEnricher
{
    public void Enrich(Statistic statistic)
    {
        statistic.ClientInformation.AbExperiments = manageExperiments.ExperimentsInApp;
    }
}
