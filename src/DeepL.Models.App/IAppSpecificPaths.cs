/*
 * Exposes each location as a plain string property with no behaviour of its own.
 * InstallationSourceManager, for one, combines DeepLAppDataDirectory with its own file name.
 */
namespace DeepL.Models.App;

// The directories and files the program keeps its data in.
public interface IAppSpecificPaths
{
    string ExecutableDirectory { get; }
    string DeepLAppDataDirectory { get; }
    string DefaultZeroInstallDirectory { get; }
    string DeveloperOptionsFile { get; }
    string HiddenMenuFolder { get; }
    string HiddenMenuEnvironmentConfigFile { get; }
    string FeatureGatesDatabaseFile { get; }
    string FeatureUsageHistoryDatabaseFile { get; }
    string TranslationHistoryConsentFile { get; }
    string StatsigStorageDirectory { get; }
    string LocalOidcDiscoveryFile { get; }
    string LocalOidcDiscoveryTestFile { get; }
}
