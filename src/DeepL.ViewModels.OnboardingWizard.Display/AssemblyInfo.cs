using System.Runtime.CompilerServices;


[assembly: InternalsVisibleTo("ViewModels.OnboardingWizard")]

namespace DeepL.ViewModels.OnboardingWizard.Display;

internal class AssemblyInfo
{
}
