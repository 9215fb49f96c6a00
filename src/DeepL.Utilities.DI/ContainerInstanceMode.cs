/*
 * Defines two container instance modes: Singleton and Scoped.
 */
namespace DeepL.Utilities.DI;

internal enum ContainerInstanceMode
{
    Singleton,
    Scoped,
}
