using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Utilities.Ipc.Test")]

namespace DeepL.Utilities.Ipc;

internal class AssemblyInfo
{
}
