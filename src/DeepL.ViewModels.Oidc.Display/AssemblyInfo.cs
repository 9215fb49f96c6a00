using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("ViewModels.Oidc.Display.Tests")]

namespace DeepL.ViewModels.Oidc.Display
{
    internal class AssemblyInfo
    {
    }
}
