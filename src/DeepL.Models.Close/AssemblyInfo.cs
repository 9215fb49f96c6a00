using System.Runtime.CompilerServices;



[module: SkipLocalsInit]

namespace DeepL.Models.Close;

internal class AssemblyInfo
{
}
