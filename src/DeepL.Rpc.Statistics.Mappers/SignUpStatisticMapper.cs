/*
 * Maps SignUpStatistic to event 35, sending UserAction as user_action unless it is null.
 */
using DeepL.Models.Statistics.Domain;

namespace DeepL.Rpc.Statistics.Mappers;

internal sealed class SignUpStatisticMapper : StatisticMapper<SignUpStatistic>
{
    protected override int EventId => 35;

    protected override IEnumerable<(string Name, object? Value)> Fields(SignUpStatistic statistic) =>
    [
        ("user_action", statistic.UserAction),
    ];
}
