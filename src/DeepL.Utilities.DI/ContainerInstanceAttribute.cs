namespace DeepL.Utilities.DI;

// Assembly-level registration of a container instance (singleton) type (marker only).
[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
internal sealed class ContainerInstanceAttribute : Attribute
{
    public ContainerInstanceAttribute(Type implementationType) { }
}
