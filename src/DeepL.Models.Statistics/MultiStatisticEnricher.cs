using DeepL.Utilities.DI;
using DeepL.Utilities.Logging;

namespace DeepL.Models.Statistics;

// Applies every registered enricher to a statistic before it is sent. One failing enricher is logged and
// skipped, so the others still fill their parts and the statistic is still sent.
internal sealed class MultiStatisticEnricher(ILogger logger, IReadOnlyList<IStatisticEnricher> statisticEnrichers)
    : IContainerInstance
{
    public void Enrich(Statistic statistic)
    {
        foreach (var statisticEnricher in statisticEnrichers)
        {
            try
            {
                statisticEnricher.Enrich(statistic);
            }
            catch (Exception exception)
            {
                logger.Warning("Enricher {Enricher} failed for statistic {Statistic}: {Exception}",
                    statisticEnricher.GetType().Name, statistic.Name, exception);
            }
        }
    }
}
