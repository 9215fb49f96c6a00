/*
 * Turns a domain statistic into the Push message: Map casts it to T, sets the subclass's EventId
 * and a page name, then writes each non-null entry of the subclass's Fields list as text chosen by
 * Format.
 */
using System.Globalization;
using DeepL.Models.Statistics;
using DeepL.Models.Statistics.Domain;
using DeepL.PB.Analytics.Windows;
using DeepL.Utilities.Url;
using Newtonsoft.Json;

namespace DeepL.Rpc.Statistics.Mappers;

// Base of the mappers: a mapper names its statistic's event id and lists its fields; null fields are left out.
// Event ids are this client's own numbering (one per statistic class).
internal abstract class StatisticMapper<T> : IStatisticMapper where T : Statistic
{
    public Type StatisticType => typeof(T);

    protected abstract int EventId { get; }

    public void Map(Statistic statistic, WindowsStatistic windowsStatistic)
    {
        // A statistic of another type throws InvalidCastException here, so callers must pick the
        // mapper whose StatisticType matches.
        var typedStatistic = (T)statistic;
        windowsStatistic.EventId = EventId;
        // The page name is the ViewOpenedKind's name for view-tracking statistics, and NoView
        // otherwise or when that is null.
        windowsStatistic.PageName = ((typedStatistic as ViewTrackingStatistic)?.ViewOpenedKind ?? ViewOpenedKind.NoView).ToString();
        foreach (var (name, value) in Fields(typedStatistic))
        {
            var text = Format(value);
            if (text != null)
            {
                // If a name appears twice, the later value overwrites the earlier.
                windowsStatistic.Fields[name] = text;
            }
        }
    }

    protected abstract IEnumerable<(string Name, object? Value)> Fields(T statistic);

    /// <summary>
    /// Arm order matters: TimeSpan and DateTimeOffset are IFormattable too and would otherwise
    /// reach the IFormattable arm; e.g. 1.5 s gives "1500", and 2.5 gives "2.5" in any locale.
    /// </summary>
    private static string? Format(object? value) => value switch
    {
        null => null,
        string text => text,
        bool flag => flag ? "true" : "false",
        CultureInfo culture => culture.Name,
        IEnumerable<CultureInfo> cultures => string.Join(",", cultures.Select(culture => culture.Name)),
        TimeSpan duration => ((long)duration.TotalMilliseconds).ToString(CultureInfo.InvariantCulture),
        DateTimeOffset time => time.ToString("O", CultureInfo.InvariantCulture),
        IUrl url => url.FullPathWithQuery,
        Enum enumValue => enumValue.ToString(),
        IFormattable formattable => formattable.ToString(null, CultureInfo.InvariantCulture),
        _ => JsonConvert.SerializeObject(value)
    };
}
