using System.Runtime.CompilerServices;
using DeepL.Utilities.AssemblyReferenceDeclaration;

[assembly: InternalsVisibleTo(AssemblyReferenceDeclarations.ViewModelsDependencyInjectionForTesting)]
[assembly: InternalsVisibleTo(AssemblyReferenceDeclarations.ViewModelsTests)]

namespace DeepL.ViewModels.Speech;

internal class AssemblyInfo
{
}
