using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Views.Tests")]
[assembly: InternalsVisibleTo(DeepL.ViewModels.AssemblyInfo.DynamicAssemblyName)]

namespace DeepL.Views.Browser;

internal class AssemblyInfo
{
}
