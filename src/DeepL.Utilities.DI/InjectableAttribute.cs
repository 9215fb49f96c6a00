namespace DeepL.Utilities.DI;

// Registration marker read by the container generator only.
[AttributeUsage(AttributeTargets.Class)]
internal sealed class InjectableAttribute : Attribute
{
    public Lifetime Lifetime { get; set; }
}
