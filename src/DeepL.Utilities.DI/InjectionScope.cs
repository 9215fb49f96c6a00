/*
 * Defines two injection scopes: RootDependency and ExecutionUnit.
 */
namespace DeepL.Utilities.DI;

internal enum InjectionScope
{
    RootDependency,
    ExecutionUnit,
}
