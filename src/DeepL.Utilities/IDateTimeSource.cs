namespace DeepL.Utilities;

// The current time as DateTime (replaceable in tests).
public interface IDateTimeSource
{
    DateTime Now { get; }
    DateTime UtcNow { get; }
}
