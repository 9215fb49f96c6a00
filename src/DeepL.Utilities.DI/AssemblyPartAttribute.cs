namespace DeepL.Utilities.DI;

// Names the assembly part a module belongs to (marker only).
[AttributeUsage(AttributeTargets.Class | AttributeTargets.Assembly)]
internal sealed class AssemblyPartAttribute : Attribute
{
    public AssemblyPartAttribute(string partName) { }
}
