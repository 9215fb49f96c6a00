using System.Runtime.CompilerServices;


[assembly: InternalsVisibleTo("DeepL.Utilities.BrExt.DI")]

namespace DeepL.Utilities.BrExt;

internal class AssemblyInfo
{
}
