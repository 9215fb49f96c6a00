/*
 * Maps ShortcutTriggeredStatistic to event 33 with where the shortcut was used, the source app and
 * two flags.
 */
using DeepL.Models.Statistics.Domain;

namespace DeepL.Rpc.Statistics.Mappers;

internal sealed class ShortcutTriggeredStatisticMapper : StatisticMapper<ShortcutTriggeredStatistic>
{
    protected override int EventId => 33;

    /// <summary>
    /// The flags, when bools, are sent as lowercase "true" or "false".
    /// </summary>
    protected override IEnumerable<(string Name, object? Value)> Fields(ShortcutTriggeredStatistic statistic) =>
    [
        ("used_from", statistic.UsedFrom),
        ("source_app_name", statistic.SourceAppName),
        ("is_blocked", statistic.IsBlocked),
        ("is_default_shortcut", statistic.IsDefaultShortcut),
    ];
}
