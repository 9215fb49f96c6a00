namespace DeepL.Utilities.DI;

// Registration marker read by the container generator only.
[AttributeUsage(AttributeTargets.Class)]
internal sealed class RegisterToAttribute : Attribute
{
    public RegisterToAttribute(Container container) { }

    public RegisterToAttribute(Container container, Type implementationType) { }
}
