/*
 * Maps DocTransGlossaryStatistic to event 11; ClickKind is the only field, sent as click_kind
 * unless it is null.
 */
using DeepL.Models.Statistics.Domain;

namespace DeepL.Rpc.Statistics.Mappers;

internal sealed class DocTransGlossaryStatisticMapper : StatisticMapper<DocTransGlossaryStatistic>
{
    protected override int EventId => 11;

    protected override IEnumerable<(string Name, object? Value)> Fields(DocTransGlossaryStatistic statistic) =>
    [
        ("click_kind", statistic.ClickKind),
    ];
}
