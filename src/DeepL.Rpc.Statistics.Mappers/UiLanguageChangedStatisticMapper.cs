/*
 * Maps UiLanguageChangedStatistic to event 45 with the from and to languages; CultureInfo values
 * are sent by their names, such as "de-DE".
 */
using DeepL.Models.Statistics.Domain;

namespace DeepL.Rpc.Statistics.Mappers;

internal sealed class UiLanguageChangedStatisticMapper : StatisticMapper<UiLanguageChangedStatistic>
{
    protected override int EventId => 45;

    protected override IEnumerable<(string Name, object? Value)> Fields(UiLanguageChangedStatistic statistic) =>
    [
        ("from_language", statistic.FromLanguage),
        ("to_language", statistic.ToLanguage),
    ];
}
