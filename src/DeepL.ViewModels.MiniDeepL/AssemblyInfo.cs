using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("ViewModels.MiniDeepL.Tests")]

namespace DeepL.ViewModels.MiniDeepL;

internal class AssemblyInfo
{
}
