using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("ViewModels.Theming.Test")]
[assembly: InternalsVisibleTo("ViewModels.Theming.UnitTest")]

namespace DeepL.ViewModels.Theming;

internal class AssemblyInfo
{
}
