using System.Runtime.CompilerServices;

namespace DeepL.Rpc.Voice;

internal class AssemblyInfo
{
}
