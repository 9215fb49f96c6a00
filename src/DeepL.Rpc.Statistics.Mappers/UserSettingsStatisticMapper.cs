/*
 * Maps UserSettingsStatistic to event 49 with user_action as its one field, omitted when null.
 */
using DeepL.Models.Statistics.Domain;

namespace DeepL.Rpc.Statistics.Mappers;

internal sealed class UserSettingsStatisticMapper : StatisticMapper<UserSettingsStatistic>
{
    protected override int EventId => 49;

    protected override IEnumerable<(string Name, object? Value)> Fields(UserSettingsStatistic statistic) =>
    [
        ("user_action", statistic.UserAction),
    ];
}
