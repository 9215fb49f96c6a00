namespace DeepL.Models.DI;

// Marks an assembly whose types the container registers on their own (a marker only).
[AttributeUsage(AttributeTargets.Assembly)]
public sealed class IsolatedContainerAssemblyAttribute : Attribute;
