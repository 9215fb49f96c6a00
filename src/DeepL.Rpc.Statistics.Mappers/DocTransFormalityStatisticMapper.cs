/*
 * Maps DocTransFormalityStatistic to event 10 with click_kind and selected_formality, each turned
 * to text by the base class's Format and skipped when null.
 */
using DeepL.Models.Statistics.Domain;

namespace DeepL.Rpc.Statistics.Mappers;

internal sealed class DocTransFormalityStatisticMapper : StatisticMapper<DocTransFormalityStatistic>
{
    protected override int EventId => 10;

    protected override IEnumerable<(string Name, object? Value)> Fields(DocTransFormalityStatistic statistic) =>
    [
        ("click_kind", statistic.ClickKind),
        ("selected_formality", statistic.SelectedFormality),
    ];
}
