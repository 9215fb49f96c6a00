/*
 * Works out the Firefox extension state in three steps. It finds the default profile folder from
 * profiles.ini in roaming app data, checks that the packed add-on file exists in that profile's
 * extensions folder, then reads extensions.json through a config reader. The profile folder is
 * cached and parsed again only when profiles.ini gets a newer modification time.
 */
using System;
using System.IO;
using System.Linq;
using DeepL.Utilities.DI;
using DeepL.Utilities.FileSystem;
using DeepL.Utilities.Logging;

namespace DeepL.Models.Browser.Extensions.Firefox;

internal interface IFirefoxExtensionDetector : IBrowserExtensionDetector;

internal sealed class FirefoxExtensionDetector(
    IFileSystem fileSystem,
    ILogger logger,
    Func<string, IFirefoxExtensionConfigReader> configReaderFactory
) : IFirefoxExtensionDetector, IContainerInstance
{
    public BrowserExtensionState BrowserExtensionState => DetermineFirefoxExtensionState();
    /// <summary>
    /// Also the add-on id the config reader looks up in extensions.json.
    /// </summary>
    public const string FirefoxExtensionName = "firefox-extension@torvinix.com";

    private const string firefoxExtensionDirectoryName = $"{FirefoxExtensionName}.xpi";

    private const string extensionsConfigJsonFileName = "extensions.json";
    private static readonly string profilesFilename = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
        "Mozilla\\Firefox\\profiles.ini"
    );

    /// <summary>
    /// Made on first need for the extensions.json path of the profile found then, and kept for this
    /// detector's lifetime.
    /// </summary>
    private IFirefoxExtensionConfigReader? configReader;
    private DateTimeOffset lastProfilesFileTimestamp = DateTimeOffset.MinValue;
    private string? firefoxProfileFolder;

    private BrowserExtensionState DetermineFirefoxExtensionState()
    {
        var profileFolder = DetermineFirefoxProfileFolder();
        if (profileFolder is null)
            return BrowserExtensionState.NotInstalled;

        if (!IsFirefoxExtensionInstalled(profileFolder))
            return BrowserExtensionState.NotInstalled;

        if (!IsFirefoxExtensionActive(profileFolder))
            return BrowserExtensionState.Deactivated;

        return BrowserExtensionState.Activated;
    }

    private bool IsFirefoxExtensionInstalled(string profileFolder)
    {
        // The .xpi is tested with IsFileExists, as a file rather than a folder.
        var firefoxExtensionDirectory = $"{profileFolder}\\extensions\\{firefoxExtensionDirectoryName}";
        return fileSystem.IsFileExists(firefoxExtensionDirectory);
    }

    private bool IsFirefoxExtensionActive(string profileFolder)
    {
        var extensionsFilename = $"{profileFolder}\\{extensionsConfigJsonFileName}";

        configReader ??= configReaderFactory(extensionsFilename);
        configReader.ReadExtensionConfig();
        var reader = configReader;

        // Activated needs active true and all three disable flags false; e.g. active but
        // userDisabled gives Deactivated.
        return reader is { IsActive: true, IsAppDisabled: false, IsUserDisabled: false, IsPendingUninstall: false };
    }

    private string? DetermineFirefoxProfileFolder()
    {
        try
        {
            if (!fileSystem.IsFileExists(profilesFilename))
                return null;

            var lastModified = fileSystem.GetLastModifiedTimestamp(profilesFilename);

            if (lastProfilesFileTimestamp < lastModified)
            {
                // Stored before parsing, so a read or parse failure is not retried until
                // profiles.ini changes again.
                lastProfilesFileTimestamp = lastModified;
                var iniFile = fileSystem.ReadIniText(profilesFilename);
                // Uses the first section whose name starts with install, case-insensitively, and
                // its default key.
                var firstInstallSection = iniFile.Sections.FirstOrDefault(section => section.StartsWith("install", StringComparison.OrdinalIgnoreCase));
                if (firstInstallSection is not null)
                {
                    var defaultProfile = iniFile.GetValue(firstInstallSection, "default");
                    if (defaultProfile is not null)
                    {
                        // A value beginning with profiles/ is relative to the Firefox data folder,
                        // e.g. Profiles/abc.default becomes
                        // <AppData>\Mozilla\Firefox\Profiles/abc.default; any other value is taken
                        // as an absolute path.
                        firefoxProfileFolder =
                            defaultProfile.Trim().StartsWith("profiles/", StringComparison.OrdinalIgnoreCase)
                                ? Path.Combine(
                                    Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                                    "Mozilla\\Firefox\\" + defaultProfile
                                )
                                : defaultProfile;
                        return firefoxProfileFolder;
                    }
                }

                // No install section or no default key caches null until the file changes.
                firefoxProfileFolder = null;
            }

            // An unchanged profiles.ini returns the cached folder without reading it.
            return firefoxProfileFolder;
        }
        catch (Exception ex)
        {
            logger.Warning("Could not determine firefox profile folder: {Exception}", ex);
        }

        return null;
    }
}
