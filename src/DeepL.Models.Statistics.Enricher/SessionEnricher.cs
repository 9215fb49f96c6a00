/*
 * Reads SessionId at enrich time, not at construction, so each statistic gets the session that is
 * current when it is enriched.
 */
using DeepL.Models.Session;

namespace DeepL.Models.Statistics.Enricher;

// Adds the current usage session's id.
internal sealed class SessionEnricher(ISessionManager sessionManager) : IStatisticEnricher
{
    public void Enrich(Statistic statistic)
    {
        statistic.ClientInformation.SessionId = sessionManager.SessionId;
    }
}
