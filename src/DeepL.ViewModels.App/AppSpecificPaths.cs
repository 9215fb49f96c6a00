/*
 * Works out every per-user data path once, in the constructor, from the run mode and the Windows
 * roaming and local application data folders. The two top-level data directories are then created.
 * A failure is logged instead of thrown, so construction still completes. Most files sit under the
 * roaming directory. The browser log sits in the log provider's directory, and the 0install cache
 * path lies outside the program's own folders.
 */
using DeepL.Models.App;
using DeepL.Utilities.DI;
using DeepL.Utilities.Environment;
using DeepL.Utilities.FileSystem;
using DeepL.Utilities.Logging;
using DeepL.Utilities.UiTest;

namespace DeepL.ViewModels.App;

// Data lives in %APPDATA%\DeepL_SE (roaming) and %LOCALAPPDATA%\DeepL_SE (local: browser cache);
// the hidden menu's files in its HiddenMenu sub folder. The data directories are created on start.
internal sealed class AppSpecificPaths : IAppSpecificPaths, IAppSpecificPathsViewModel, IUiTestDataDirectoryProvider, IContainerInstance
{
    private const string deepLDirectoryName = "DeepL_SE";

    public string ExecutableDirectory { get; }
    public string DeepLAppDataDirectory { get; }
    public string DeepLLocalAppDataDirectory { get; }
    public string DeepLLocalAppDataZeroInstallMigrationFlagFile { get; }
    public string DefaultZeroInstallDirectory { get; }
    public string DefaultCacheDirectory { get; }
    public string RoamingCacheDirectory { get; }
    public string CefSharpLogFile { get; }
    public string UserSettingsFile { get; }
    public string DeveloperOptionsFile { get; }
    public string HiddenMenuFolder { get; }
    public string HiddenMenuEnvironmentConfigFile { get; }
    public string FeatureGatesDatabaseFile { get; }
    public string FeatureUsageHistoryDatabaseFile { get; }
    public string TranslationHistoryConsentFile { get; }
    public string StatsigStorageDirectory { get; }
    public string LocalOidcDiscoveryFile { get; }
    public string LocalOidcDiscoveryTestFile { get; }
    public string UiTestDataDirectory { get; }

    public AppSpecificPaths(IRunMode runMode, IFileSystem fileSystem, ILogFileProvider logFileProvider, ILogger logger)
    {
        // In a debug run the folder name gets the suffix "_Debug", for example roaming
        // "...\DeepL_SE_Debug", so debug data stays apart from a normal run's data.
        var directoryName = runMode.IsDebug ? deepLDirectoryName + "_Debug" : deepLDirectoryName;
        var roamingAppData = global::System.Environment.GetFolderPath(global::System.Environment.SpecialFolder.ApplicationData);
        var localAppData = global::System.Environment.GetFolderPath(global::System.Environment.SpecialFolder.LocalApplicationData);

        // The folder the running assembly was loaded from.
        ExecutableDirectory = AppContext.BaseDirectory;
        DeepLAppDataDirectory = Path.Combine(roamingAppData, directoryName);
        DeepLLocalAppDataDirectory = Path.Combine(localAppData, directoryName);
        DeepLLocalAppDataZeroInstallMigrationFlagFile = Path.Combine(DeepLLocalAppDataDirectory, "zeroinstall-migrated.flag");
        // The default 0install implementation cache under local application data, not inside the
        // program's own folder.
        DefaultZeroInstallDirectory = Path.Combine(localAppData, "0install.net", "implementations");
        DefaultCacheDirectory = Path.Combine(DeepLLocalAppDataDirectory, "cache");
        RoamingCacheDirectory = Path.Combine(DeepLAppDataDirectory, "cache");
        // Taken from the log provider's directory rather than from DeepLAppDataDirectory.
        CefSharpLogFile = Path.Combine(logFileProvider.DeepLLogDirectory, "cefsharp.log");
        UserSettingsFile = Path.Combine(DeepLAppDataDirectory, "settings.json");
        // Has to be set before the four hidden-menu files below, which are combined from it.
        HiddenMenuFolder = Path.Combine(DeepLAppDataDirectory, "HiddenMenu");
        HiddenMenuEnvironmentConfigFile = Path.Combine(HiddenMenuFolder, "environments.json");
        DeveloperOptionsFile = Path.Combine(HiddenMenuFolder, "developer-options.json");
        LocalOidcDiscoveryFile = Path.Combine(HiddenMenuFolder, "oidc-discovery.json");
        LocalOidcDiscoveryTestFile = Path.Combine(HiddenMenuFolder, "oidc-discovery-test.json");
        FeatureGatesDatabaseFile = Path.Combine(DeepLAppDataDirectory, "feature-gates.db");
        FeatureUsageHistoryDatabaseFile = Path.Combine(DeepLAppDataDirectory, "feature-usage-history.db");
        TranslationHistoryConsentFile = Path.Combine(DeepLAppDataDirectory, "translation-history-consent.db");
        StatsigStorageDirectory = Path.Combine(DeepLAppDataDirectory, "statsig");
        // The UI-test run's data (its statistics file): the folder name is a guess.
        UiTestDataDirectory = Path.Combine(DeepLLocalAppDataDirectory, "UiTest");

        // Only these two directories are created. Sub folders such as HiddenMenu, cache, statsig
        // and UiTest are not created here.
        foreach (var directory in new[] { DeepLAppDataDirectory, DeepLLocalAppDataDirectory })
        {
            try
            {
                if (!fileSystem.IsDirectoryExists(directory))
                {
                    fileSystem.CreateDirectory(directory);
                }
            }
            catch (Exception e)
            {
                // The exception is logged and the loop moves on, so a failure on the roaming
                // directory does not stop the local one from being created.
                logger.Error("Could not create directory {Directory}: {Exception}", directory, e);
            }
        }
    }
}
