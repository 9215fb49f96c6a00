// Stand-in for FlaUI.Core (not served): a property value read from a UI Automation element. The stand-in
// has no UI Automation service, so its properties are unsupported: Value throws, ValueOrDefault gives default.
using System;

namespace FlaUI.Core;

public sealed class AutomationProperty<T>
{
    private readonly string name;

    internal AutomationProperty(string name)
    {
        this.name = name;
    }

    public bool IsSupported => false;

    public T Value => throw new NotSupportedException($"The property '{name}' is not supported (no UI Automation service).");

    public T? ValueOrDefault => default;

    public bool TryGetValue(out T value)
    {
        value = default!;
        return false;
    }

    public static implicit operator T(AutomationProperty<T> property) => property.Value;
}
