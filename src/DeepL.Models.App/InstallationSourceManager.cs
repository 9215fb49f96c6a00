/*
 * Settles the installation source once, in the constructor. A non-empty command-line value is
 * written to the file and used. Otherwise the trimmed file content is used, or an empty string
 * when no file exists. If any file access throws, the command-line value is used exactly as given,
 * even when it is null or empty.
 */
using DeepL.Utilities.DI;
using DeepL.Utilities.FileSystem;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Program;

namespace DeepL.Models.App;

// The installer passes --installed-from=<source> only on the first start; the source is kept in the app data
// directory so later starts report it too.
internal sealed class InstallationSourceManager : IInstallationSourceManager, IContainerInstance
{
    private const string installationSourceFileName = "installation-source.txt";

    public string InstallationSource { get; }

    public InstallationSourceManager(IProgramArguments programArguments, IAppSpecificPaths appSpecificPaths, IFileSystem fileSystem, ILogger logger)
    {
        var file = Path.Combine(appSpecificPaths.DeepLAppDataDirectory, installationSourceFileName);
        try
        {
            if (!string.IsNullOrEmpty(programArguments.InstallationSource))
            {
                fileSystem.WriteAllText(file, programArguments.InstallationSource);
                InstallationSource = programArguments.InstallationSource;
                return;
            }

            // Trim strips surrounding whitespace, such as a trailing line break, from the stored
            // value.
            InstallationSource = fileSystem.IsFileExists(file) ? fileSystem.ReadAllText(file).Trim() : string.Empty;
        }
        catch (Exception e)
        {
            logger.Warning("Could not keep the installation source: {Exception}", e);
            InstallationSource = programArguments.InstallationSource;
        }
    }
}
