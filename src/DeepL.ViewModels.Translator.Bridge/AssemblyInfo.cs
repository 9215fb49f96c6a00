using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo(assemblyName: "ViewModels.Translator.Bridge.UnitTests")]
[assembly: InternalsVisibleTo(assemblyName: "ViewModels.Translator.Bridge.IntegrationTests")]

namespace DeepL.ViewModels.Translator.Bridge;

internal class AssemblyInfo
{
}
