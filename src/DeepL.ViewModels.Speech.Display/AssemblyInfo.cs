using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("ViewModels.Speech.Display.Tests")]

namespace DeepL.ViewModels.Speech.Display;

internal class AssemblyInfo
{
}
