using System.Runtime.CompilerServices;

namespace DeepL.Models.DocTrans;

internal class AssemblyInfo
{
}
