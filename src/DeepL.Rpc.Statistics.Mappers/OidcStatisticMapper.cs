/*
 * Maps OidcStatistic to event 27 with user_action and account_id, each left out when null.
 */
using DeepL.Models.Statistics.Domain;

namespace DeepL.Rpc.Statistics.Mappers;

internal sealed class OidcStatisticMapper : StatisticMapper<OidcStatistic>
{
    protected override int EventId => 27;

    protected override IEnumerable<(string Name, object? Value)> Fields(OidcStatistic statistic) =>
    [
        ("user_action", statistic.UserAction),
        ("account_id", statistic.AccountId),
    ];
}
