using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Tests.ViewModels")]
[assembly: InternalsVisibleTo("Tests.UIFramework.ViewModels")]
[assembly: InternalsVisibleTo("Tests.UIFramework.ViewModelsWPF")]
[assembly: InternalsVisibleTo("Tests.UIFramework.SystemTests")]

namespace DeepL.ViewModels.Assistant;

internal class AssemblyInfo
{
}
