using System.Runtime.CompilerServices;

using DeepL.Utilities.DI;

// This assembly is composed into the DeepL main executable at startup, including all of its dependencies.
// An ICompositionCommand class is exported in an MEF catalog for the DeepL main executable.
[assembly: ExportCompositionCommand]

// The resource.resw file of this assembly is merged into global resources in the DeepL main executable at startup.
[assembly: InternalsVisibleTo("DeepL.Resources")]

namespace DeepL.Models.OnboardingWizard;

internal class AssemblyInfo
{
}
