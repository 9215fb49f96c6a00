// Stand-in for IoC.Attribute (not served): marks a class that an IoC container should create only once. A
// marker only: the project's container (src/DeepL.DI) does not read it.
namespace IoC.Attribute;

[global::System.AttributeUsage(global::System.AttributeTargets.Class, Inherited = false)]
public sealed class SingleInstanceAttribute : global::System.Attribute
{
}
