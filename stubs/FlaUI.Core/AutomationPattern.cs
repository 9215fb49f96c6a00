// Stand-in for FlaUI.Core (not served): a control pattern of a UI Automation element. The stand-in has no
// UI Automation service, so its patterns are unsupported: IsSupported is false and Pattern throws.
using System;

namespace FlaUI.Core;

public sealed class AutomationPattern<TPattern>
    where TPattern : class
{
    private readonly string name;

    internal AutomationPattern(string name)
    {
        this.name = name;
    }

    public bool IsSupported => false;

    public TPattern Pattern => throw new NotSupportedException($"The pattern '{name}' is not supported (no UI Automation service).");
}
