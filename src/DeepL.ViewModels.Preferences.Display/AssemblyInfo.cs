using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("DeepL.Testing.ViewModels.Preferences.Display")]

namespace DeepL.ViewModels.Preferences.Display;

internal class AssemblyInfo
{
}
