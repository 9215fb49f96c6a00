/*
 * Records one shortcut use as an immutable statistic. It stores which feature the shortcut was
 * used for, the source application's name, whether the shortcut was blocked, and whether it was
 * the default shortcut.
 */
namespace DeepL.Models.Statistics.Domain;

public class ShortcutTriggeredStatistic(ShortcutTriggeredStatistic.Usage usedFrom, string sourceAppName, bool isBlocked, bool isDefaultShortcut) : Statistic
{
    public enum Usage
    {
        ScreenCapture,
        Translate,
        Write,
        DocumentTranslate,
        DocumentTranslation, Rewrite, Translation,
    }

    public Usage UsedFrom { get; } = usedFrom;
    public string SourceAppName { get; } = sourceAppName;
    public bool IsBlocked { get; } = isBlocked;
    public bool IsDefaultShortcut { get; } = isDefaultShortcut;
}
