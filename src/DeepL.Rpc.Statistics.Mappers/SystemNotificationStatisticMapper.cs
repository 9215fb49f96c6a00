/*
 * Maps SystemNotificationStatistic to event 38 with user_action and notification_type, each turned
 * to text by Format and skipped when null.
 */
using DeepL.Models.Statistics.Domain;

namespace DeepL.Rpc.Statistics.Mappers;

internal sealed class SystemNotificationStatisticMapper : StatisticMapper<SystemNotificationStatistic>
{
    protected override int EventId => 38;

    protected override IEnumerable<(string Name, object? Value)> Fields(SystemNotificationStatistic statistic) =>
    [
        ("user_action", statistic.UserAction),
        ("notification_type", statistic.NotificationType),
    ];
}
