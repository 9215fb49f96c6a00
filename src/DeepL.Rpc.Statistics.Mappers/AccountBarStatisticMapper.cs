/*
 * Maps an AccountBarStatistic to event 1, sending its UserAction as user_action; a null action
 * leaves the field out.
 */
using DeepL.Models.Statistics.Domain;

namespace DeepL.Rpc.Statistics.Mappers;

internal sealed class AccountBarStatisticMapper : StatisticMapper<AccountBarStatistic>
{
    protected override int EventId => 1;

    protected override IEnumerable<(string Name, object? Value)> Fields(AccountBarStatistic statistic) =>
    [
        ("user_action", statistic.UserAction),
    ];
}
