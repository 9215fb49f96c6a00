/*
 * A mutable event with an open mode, an optional process name and a shortcut time, all settable
 * after construction.
 */
namespace DeepL.Models.Statistics.Domain;

public sealed class OpenedStatistic : Statistic
{
    public OpenMode Mode { get; set; }
    public string? Process { get; set; }
    public TimeSpan ShortcutTime { get; set; }
}
