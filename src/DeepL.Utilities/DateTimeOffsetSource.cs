/*
 * Supplies the system clock's current local and UTC DateTimeOffset through IDateTimeOffsetSource.
 */
using DeepL.Utilities.DI;

namespace DeepL.Utilities;

internal sealed class DateTimeOffsetSource : IDateTimeOffsetSource, IContainerInstance
{
    public DateTimeOffset UtcNow => DateTimeOffset.UtcNow;
    public DateTimeOffset Now => DateTimeOffset.Now;
}
