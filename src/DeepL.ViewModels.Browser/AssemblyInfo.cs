using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("ViewModels.Browser.Tests")]


namespace DeepL.ViewModels.Browser
{
    internal class AssemblyInfo
    {
    }
}
