using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("DeepL.WPF.Tests.ViewModels")]

namespace DeepL.ViewModels.DocTrans.Bridge;

internal class AssemblyInfo
{
}
