namespace DeepL.Utilities.DI;

// Marker for an interface generator; nothing reads it at run time.
[AttributeUsage(AttributeTargets.Class)]
internal sealed class GenerateInterfaceAttribute : Attribute
{
    public GenerateInterfaceAttribute(bool generate) { }
}
