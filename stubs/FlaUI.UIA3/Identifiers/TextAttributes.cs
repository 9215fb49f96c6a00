// Stand-in for FlaUI.UIA3 (not served): the UIA3 text-attribute identifiers the callers read.
using FlaUI.Core.Identifiers;

namespace FlaUI.UIA3.Identifiers;

public static class TextAttributes
{
    public static readonly TextAttributeId IsReadOnly = new("IsReadOnly");
}
