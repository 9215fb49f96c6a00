using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Tests-Browser")]
[assembly: InternalsVisibleTo("Tests-Browser-Integration")]

namespace DeepL.Views.Browser.Download
{
    internal class AssemblyInfo
    {
    }
}
