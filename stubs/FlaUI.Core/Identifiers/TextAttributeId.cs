// Stand-in for FlaUI.Core (not served): the identifier of a text attribute read through
// ITextRange.GetAttributeValue.
namespace FlaUI.Core.Identifiers;

public sealed class TextAttributeId
{
    public TextAttributeId(string name)
    {
        Name = name;
    }

    public string Name { get; }

    public override string ToString() => Name;
}
