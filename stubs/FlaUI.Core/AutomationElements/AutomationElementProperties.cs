// Stand-in for FlaUI.Core (not served): the properties of an AutomationElement that the callers read;
// all unsupported (no UI Automation service).
using System.Drawing;

namespace FlaUI.Core.AutomationElements;

public sealed class AutomationElementProperties
{
    internal AutomationElementProperties()
    {
    }

    public AutomationProperty<int> ProcessId { get; } = new("ProcessId");

    public AutomationProperty<bool> IsPassword { get; } = new("IsPassword");

    public AutomationProperty<bool> IsEnabled { get; } = new("IsEnabled");

    public AutomationProperty<bool> IsOffscreen { get; } = new("IsOffscreen");

    public AutomationProperty<Rectangle> BoundingRectangle { get; } = new("BoundingRectangle");
}
