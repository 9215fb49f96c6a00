namespace DeepL.Utilities.DI;

// Marks an assembly as composed into the main executable (marker only).
[AttributeUsage(AttributeTargets.Assembly)]
internal sealed class ExportCompositionCommandAttribute : Attribute;
