// Stand-in for FlaUI.Core (not served): the control patterns of an AutomationElement that the callers
// query; all unsupported (no UI Automation service).
using FlaUI.Core.Patterns;

namespace FlaUI.Core.AutomationElements;

public sealed class AutomationElementPatterns
{
    internal AutomationElementPatterns()
    {
    }

    public AutomationPattern<ITextPattern> Text { get; } = new("Text");

    public AutomationPattern<ITextPattern2> Text2 { get; } = new("Text2");

    public AutomationPattern<ITextChildPattern> TextChild { get; } = new("TextChild");
}
