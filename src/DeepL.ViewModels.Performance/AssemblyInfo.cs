using System.Runtime.CompilerServices;


[assembly: InternalsVisibleTo("Tests")]

namespace DeepL.ViewModels.Performance;

internal class AssemblyInfo
{
}
