namespace DeepL.Persistence;

// Assembly names the persistence parts grant internals to (one assembly here, so these only name the test projects).
internal static class InvisibleAssemblyInfo
{
    public const string TestsAssemblyName = "DeepL.Tests";
    public const string FeatureGatesAssemblyName = "DeepL.Persistence.FeatureGates";
    public const string ModelsFeatureGatesAssemblyName = "DeepL.Models.FeatureGates";
}
