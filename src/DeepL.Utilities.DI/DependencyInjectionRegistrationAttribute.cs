/*
 * The constructor discards its arguments, so the registered pair lives only in assembly metadata.
 */
namespace DeepL.Utilities.DI;

// Assembly-level service-to-implementation registration (marker only).
[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
internal sealed class DependencyInjectionRegistrationAttribute : Attribute
{
    public DependencyInjectionRegistrationAttribute(Type serviceType, Type implementationType) { }
}
