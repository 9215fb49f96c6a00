using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Tests.TestUtilities")]

namespace DeepL.Views.OnboardingWizard;

internal class AssemblyInfo
{
}
