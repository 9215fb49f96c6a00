namespace DeepL.Utilities.DI;

// Registers the class as the singleton TService within TResolveGroup (marker only).
[AttributeUsage(AttributeTargets.Class)]
internal sealed class RegisterSingletonAttribute<TService, TResolveGroup> : Attribute;
