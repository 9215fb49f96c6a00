/*
 * Maps SpeechStatistic to event 36 with language and action; a CultureInfo language is sent by its
 * name.
 */
using DeepL.Models.Statistics.Domain;

namespace DeepL.Rpc.Statistics.Mappers;

internal sealed class SpeechStatisticMapper : StatisticMapper<SpeechStatistic>
{
    protected override int EventId => 36;

    protected override IEnumerable<(string Name, object? Value)> Fields(SpeechStatistic statistic) =>
    [
        ("language", statistic.Language),
        ("action", statistic.Action),
    ];
}
