/*
 * Declares a parameterless Create; covariant T lets derived-type factories serve as base-type
 * factories.
 */
namespace DeepL.DI.Factories;

internal interface IFactory<out T>
{
    public T Create();
}
