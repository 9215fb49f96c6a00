namespace Utilities.DotNet;

// Names of the projects that assemblies declare InternalsVisibleTo for. The namespace is `Utilities.DotNet`
// because its user imports it at file level (src/DeepL.Utilities.Registry/AssemblyInfo.cs).
public static class DotNetProject
{
    /// <summary>
    /// Must equal the test assembly's name, or InternalsVisibleTo grants nothing.
    /// </summary>
    public const string UnitTests = "DeepL.Tests";
}
