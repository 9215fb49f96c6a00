using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("unittests")]

namespace DeepL.Utilities.Constants;

internal class AssemblyInfo
{
}
