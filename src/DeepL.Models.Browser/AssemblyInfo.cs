using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Models.Browser.Tests")]

[assembly: InternalsVisibleTo("DeepL-Browser")]

namespace DeepL.Models.Browser;

internal class AssemblyInfo
{
}
