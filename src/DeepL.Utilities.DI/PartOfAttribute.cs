namespace DeepL.Utilities.DI;

// Names the part of the program a class belongs to (marker only).
[AttributeUsage(AttributeTargets.Class)]
internal sealed class PartOfAttribute : Attribute
{
    public PartOfAttribute(string part) { }
}
