namespace DeepL.Utilities.Extensions;

public static class VersionExtensions
{
    /// <summary>"Major.Minor.Patch"; the patch (Build) is 0 when the version has none.</summary>
    public static string ToSemanticVersionString(this Version version)
        => $"{version.Major}.{version.Minor}.{Math.Max(version.Build, 0)}";
}
