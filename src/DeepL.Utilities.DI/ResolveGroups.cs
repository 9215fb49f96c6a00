namespace DeepL.Utilities.DI;

// Resolve groups named as type arguments of registration attributes.
internal static class ResolveGroups
{
    internal sealed class Stateless;
}
