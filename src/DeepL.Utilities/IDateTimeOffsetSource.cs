namespace DeepL.Utilities;

// The current time as DateTimeOffset (replaceable in tests).
public interface IDateTimeOffsetSource
{
    DateTimeOffset UtcNow { get; }
    DateTimeOffset Now { get; }
}
