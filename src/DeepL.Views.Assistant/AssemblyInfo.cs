using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Tests.DependencyInjection")]

namespace DeepL.Views.Assistant;

internal class AssemblyInfo
{
}
