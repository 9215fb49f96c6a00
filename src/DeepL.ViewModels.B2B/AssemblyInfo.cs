using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("ViewModels.B2B.Tests")]
[assembly: InternalsVisibleTo("Models.B2B.Tests")]
[assembly: InternalsVisibleTo("DeepL.Desktop Tests")]

namespace DeepL.ViewModels.B2B;

internal class AssemblyInfo
{
}
