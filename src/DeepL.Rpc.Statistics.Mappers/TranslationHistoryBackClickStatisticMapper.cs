/*
 * Maps TranslationHistoryBackClickStatistic to event 42 and lists no fields, so only the event id
 * and page name are set.
 */
using DeepL.Models.Statistics.Domain;

namespace DeepL.Rpc.Statistics.Mappers;

internal sealed class TranslationHistoryBackClickStatisticMapper : StatisticMapper<TranslationHistoryBackClickStatistic>
{
    protected override int EventId => 42;

    protected override IEnumerable<(string Name, object? Value)> Fields(TranslationHistoryBackClickStatistic statistic) => [];
}
