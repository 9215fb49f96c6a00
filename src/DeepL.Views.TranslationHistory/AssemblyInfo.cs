using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Windows.UnitTests")]

namespace DeepL.Views.TranslationHistory
{
    internal class AssemblyInfo
    {
    }
}
