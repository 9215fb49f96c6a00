using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("DeepLTests")]

namespace DeepL.Utilities.Logging;

internal class AssemblyInfo
{
}
