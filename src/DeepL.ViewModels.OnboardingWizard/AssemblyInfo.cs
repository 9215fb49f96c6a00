using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("DeepL.ViewModels")]
[assembly: InternalsVisibleTo("DeepL.ViewModels.B2B")]

namespace DeepL.ViewModels.OnboardingWizard;

internal class AssemblyInfo
{
}
