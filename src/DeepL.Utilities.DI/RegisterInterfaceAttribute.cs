namespace DeepL.Utilities.DI;

// Registration marker read by the container generator only.
[AttributeUsage(AttributeTargets.Class)]
internal sealed class RegisterInterfaceAttribute : Attribute
{
    public RegisterInterfaceAttribute(Type interfaceType) { }
}
