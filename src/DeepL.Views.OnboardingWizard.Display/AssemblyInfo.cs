using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("DeepL.Views.OnboardingWizard.Display.DependencyInjection")]

namespace DeepL.Views.OnboardingWizard.Display;

internal class AssemblyInfo
{
}
