using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("ViewModels.B2B.Display.Tests")]
namespace DeepL.ViewModels.B2B.Display
{
    class AssemblyInfo
    {
    }
}
