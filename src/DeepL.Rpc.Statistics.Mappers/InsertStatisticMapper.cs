/*
 * Maps InsertStatistic to event 20 with process_name, was_successful and trigger, each skipped
 * when its value is null.
 */
using DeepL.Models.Statistics.Domain;

namespace DeepL.Rpc.Statistics.Mappers;

internal sealed class InsertStatisticMapper : StatisticMapper<InsertStatistic>
{
    protected override int EventId => 20;

    protected override IEnumerable<(string Name, object? Value)> Fields(InsertStatistic statistic) =>
    [
        ("process_name", statistic.ProcessName),
        ("was_successful", statistic.WasSuccessful),
        ("trigger", statistic.Trigger),
    ];
}
