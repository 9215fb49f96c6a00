using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Tests.Views.MiniDeepL")]

namespace DeepL.Views.MiniDeepL;

internal class AssemblyInfo
{
}
