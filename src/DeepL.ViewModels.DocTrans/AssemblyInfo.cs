using System.Runtime.CompilerServices;
using DeepL.ViewModels;

[assembly: InternalsVisibleTo("Tests.ViewModels.Unit")]

namespace DeepL.ViewModels.DocTrans;

internal class AssemblyInfo
{
}
