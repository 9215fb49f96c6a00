namespace DeepL.Utilities.DI;

// Registration marker read by the container generator only.
[AttributeUsage(AttributeTargets.Class)]
internal sealed class DependencyRegistrationAttribute : Attribute
{
    public DependencyRegistrationAttribute(Lifetime lifetime) { }
}
