/*
 * Defines a single dependency lifetime, Singleton.
 */
namespace DeepL.Utilities.DI;

internal enum DependencyLifetime
{
    Singleton,
}
