namespace DeepL.ViewModels.App;

// The data paths the installer and the browser initialisation use.
public interface IAppSpecificPathsViewModel
{
    string DeepLAppDataDirectory { get; }
    string DeepLLocalAppDataDirectory { get; }
    string DeepLLocalAppDataZeroInstallMigrationFlagFile { get; }
    string UserSettingsFile { get; }
    string DefaultCacheDirectory { get; }
    string RoamingCacheDirectory { get; }
    string CefSharpLogFile { get; }
}
