/*
 * Maps OpenedStatistic to event 29 with mode, process and shortcut time.
 */
using DeepL.Models.Statistics.Domain;

namespace DeepL.Rpc.Statistics.Mappers;

internal sealed class OpenedStatisticMapper : StatisticMapper<OpenedStatistic>
{
    protected override int EventId => 29;

    /// <summary>
    /// A TimeSpan ShortcutTime is written as whole milliseconds: 1.2345 s gives "1234".
    /// </summary>
    protected override IEnumerable<(string Name, object? Value)> Fields(OpenedStatistic statistic) =>
    [
        ("mode", statistic.Mode),
        ("process", statistic.Process),
        ("shortcut_time_ms", statistic.ShortcutTime),
    ];
}
