namespace DeepL.Utilities.AssemblyReferenceDeclaration;

// Names of the test assemblies that assemblies declare InternalsVisibleTo for.
public static class AssemblyReferenceDeclarations
{
    public const string ViewModelsTests = "DeepL.ViewModels.Tests";
    public const string ViewModelsDependencyInjectionForTesting = "DeepL.ViewModels.DependencyInjectionForTesting";
}
