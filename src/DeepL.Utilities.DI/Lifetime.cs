/*
 * Lifetime values that the registration attributes take: Singleton or Scoped.
 */
namespace DeepL.Utilities.DI;

internal enum Lifetime
{
    Singleton,
    Scoped,
}
