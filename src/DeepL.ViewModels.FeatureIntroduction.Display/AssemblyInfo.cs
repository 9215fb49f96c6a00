using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Tests.ViewModels.FeatureIntroduction.Display")]

namespace DeepL.ViewModels.FeatureIntroduction.Display;

internal class AssemblyInfo
{
}
