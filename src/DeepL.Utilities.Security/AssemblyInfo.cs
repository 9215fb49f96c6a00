using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("DeepL.Utilities.Security.Tests")]

namespace DeepL.Utilities.Security;

internal class AssemblyInfo
{
}
