using DeepL.Utilities;

namespace DeepL.Views.Clipboard;

// Counts the Ctrl + C presses of the default translate shortcut (Ctrl + C C).
internal interface IDefaultShortcutTracker
{
    // Registers a Ctrl + C; true when it is the second one in time, which completes the shortcut.
    bool RegisterCopyKey();
}

internal sealed class DefaultShortcutTrackerConfiguration
{
    // The longest time between the two Ctrl + C presses
    public TimeSpan MaxTimeBetweenCopyKeys => TimeSpan.FromMilliseconds(500);
}

internal sealed class DefaultShortcutTracker : IDefaultShortcutTracker
{
    private readonly DefaultShortcutTrackerConfiguration configuration;
    private readonly IDateTimeOffsetSource dateTimeOffsetSource;
    private DateTimeOffset? lastCopyKey;

    public DefaultShortcutTracker(DefaultShortcutTrackerConfiguration configuration, IDateTimeOffsetSource dateTimeOffsetSource)
    {
        this.configuration = configuration;
        this.dateTimeOffsetSource = dateTimeOffsetSource;
    }

    public bool RegisterCopyKey()
    {
        var now = dateTimeOffsetSource.UtcNow;
        var isCompleted = now - lastCopyKey <= configuration.MaxTimeBetweenCopyKeys;
        lastCopyKey = isCompleted ? null : now;
        return isCompleted;
    }
}
