/*
 * Supplies the system clock's local and UTC DateTime through IDateTimeSource.
 */
using DeepL.Utilities.DI;

namespace DeepL.Utilities;

internal sealed class DateDateTimeSource : IDateTimeSource, IContainerInstance
{
    public DateTime Now => DateTime.Now;
    public DateTime UtcNow => DateTime.UtcNow;
}
