// Stand-in for FlaUI.Core (not served): an element of another program's UI, as UI Automation reports it.
// No UI Automation service stands behind the stand-in: an element has no parent, is not available and
// supports no pattern or property.
using System;
using FlaUI.Core.Identifiers;

namespace FlaUI.Core.AutomationElements;

public class AutomationElement
{
    internal AutomationElement()
    {
    }

    public AutomationElementPatterns Patterns { get; } = new();

    public AutomationElementProperties Properties { get; } = new();

    public AutomationElement? Parent => null;

    /// <summary>
    /// Always false in this stub; FlaUI checks whether the element still exists.
    /// </summary>
    public bool IsAvailable => false;

    public PatternId[] GetSupportedPatterns() => Array.Empty<PatternId>();
}
