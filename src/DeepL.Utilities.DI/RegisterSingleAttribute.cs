namespace DeepL.Utilities.DI;

// Registers the class as a single instance (marker only).
[AttributeUsage(AttributeTargets.Class)]
internal sealed class RegisterSingleAttribute : Attribute;
