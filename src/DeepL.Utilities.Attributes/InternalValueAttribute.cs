namespace DeepL.Utilities.Attributes;

// The string an enum member stands for outside the program (e.g. in persisted or sent data).
[AttributeUsage(AttributeTargets.Field)]
public sealed class InternalValueAttribute(string value) : Attribute
{
    public string Value { get; } = value;
}
