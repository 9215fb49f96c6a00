// Stand-in for FlaUI.Core (not served): the identifier of a control pattern, as listed by
// AutomationElement.GetSupportedPatterns().
namespace FlaUI.Core.Identifiers;

public sealed class PatternId
{
    public PatternId(string name)
    {
        Name = name;
    }

    public string Name { get; }

    public override string ToString() => Name;
}
