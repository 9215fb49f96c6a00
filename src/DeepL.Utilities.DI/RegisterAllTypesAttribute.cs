namespace DeepL.Utilities.DI;

// Registers every implementation of T with the container (marker only).
[AttributeUsage(AttributeTargets.Class)]
internal sealed class RegisterAllTypesAttribute<T> : Attribute
{
    public Lifetime Lifetime { get; set; }
    public KeyFilter[] Keys { get; set; } = [];
    public RegistrationType RegistrationTypes { get; set; }
}

internal enum KeyFilter
{
    Implemented,
    Service,
}

internal enum RegistrationType
{
    Auto,
}
