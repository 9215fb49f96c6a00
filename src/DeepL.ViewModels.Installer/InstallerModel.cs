/*
 * Carries out the app-side steps of install, update and removal. The constructor reads and clears
 * the recorded update versions once and registers two config keys that can suppress opening the
 * install and uninstall web pages. Removal is split into steps: BeginRemoval flags history
 * handling, opens the feedback page and sends the uninstall statistic synchronously; EndRemoval
 * then closes the logger and deletes the app-data directories. Most steps catch and log their own
 * failures rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.Security;
using DeepL.Models.Configuration;
using DeepL.Models.InstanceId;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Routing;
using DeepL.Models.Statistics;
using DeepL.Models.Statistics.Domain;
using DeepL.Models.TranslationHistory;
using DeepL.ViewModels.App;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.Utilities.DI;
using DeepL.Utilities.FileSystem;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Registry;
using DeepL.Utilities.Url;
using ZeroInstall.Model;

namespace DeepL.ViewModels.Installer;

internal sealed class InstallerViewModel : IInstallerViewModel, IContainerInstance
{
    /// <summary>
    /// Config keys registered in the constructor with default false; when a key reads true, the
    /// matching page is not opened.
    /// </summary>
    internal const string SuppressOpenInstallPageAppConfigKey = "installer.suppressInstallPage";
    internal const string SuppressOpenUninstallPageAppConfigKey = "installer.suppressUninstallPage";

    /// <summary>
    /// Per-application uninstall entries sit under this key; WriteVersionToRegistry appends the app
    /// name to it.
    /// </summary>
    private const string uninstallerBaseRegistryKey = @"Software\Microsoft\Windows\CurrentVersion\Uninstall";

    /// <summary>
    /// True only when both versions came back from GetAndClearUpdatedVersions at construction.
    /// </summary>
    public bool WasUpdated => WasUpdatedToVersion != null && WasUpdatedFromVersion != null;

    public bool IsFirstRun => instanceIdRepository.CreatedOnThisRun;

    public ImplementationVersion? WasUpdatedFromVersion { get; }
    public ImplementationVersion? WasUpdatedToVersion { get; }

    public string[] ContextMenuSupportedFileExtensions { get; } = { ".docx", ".pptx", ".pdf" };

    /// <summary>
    /// Lazy, so the statistic sender factory is resolved only when BeginRemoval sends the uninstall
    /// statistic.
    /// </summary>
    private readonly Lazy<IStatisticSenderFactory> statisticSenderFactory;

    private readonly IInstallerHandling installerHandling;
    private readonly ITranslationHistoryHandling translationHistoryHandling;
    private readonly ILogger logger;
    private readonly IDisplayExternalSites displayExternalSites;
    private readonly IRouteConfiguration routeConfiguration;
    private readonly IFileSystem fileSystem;
    private readonly IAppSpecificPathsViewModel appSpecificPaths;
    private readonly IAppInfoViewModel appInfoViewModel;
    private readonly IInstanceIdRepository instanceIdRepository;
    private readonly IRegistryManager registryManager;

    private readonly IAppConfiguration appConfiguration;

    public InstallerViewModel(IRouteConfiguration routeConfiguration,
        IInstallerHandling installerHandling,
        ITranslationHistoryHandling translationHistoryHandling,
        ILogger logger,
        IDisplayExternalSites displayExternalSites,
        IAppSpecificPathsViewModel appSpecificPaths,
        IFileSystem fileSystem,
        IInstanceIdRepository instanceIdRepository,
        Lazy<IStatisticSenderFactory> statisticSenderFactory,
        IAppInfoViewModel appInfoViewModel,
        IRegistryManager registryManager,
        IAppConfigurationRegistry appConfigurationRegistry,
        IAppConfiguration appConfiguration
        )
    {
        this.routeConfiguration = routeConfiguration;
        this.instanceIdRepository = instanceIdRepository;
        this.statisticSenderFactory = statisticSenderFactory;
        this.appInfoViewModel = appInfoViewModel;
        this.registryManager = registryManager;
        this.appConfiguration = appConfiguration;
        this.installerHandling = installerHandling;
        this.translationHistoryHandling = translationHistoryHandling;
        this.logger = logger;
        this.displayExternalSites = displayExternalSites;
        this.fileSystem = fileSystem;
        this.appSpecificPaths = appSpecificPaths;

        // Read-and-clear: the versions are captured once here and never read again by this
        // instance.
        var (from, to) = this.installerHandling.GetAndClearUpdatedVersions();
        WasUpdatedFromVersion = from;
        WasUpdatedToVersion = to;

       appConfigurationRegistry.RegisterAppConfigurationSetting(SuppressOpenInstallPageAppConfigKey, false, true);
       appConfigurationRegistry.RegisterAppConfigurationSetting(SuppressOpenUninstallPageAppConfigKey, false, true);
    }


    /// <summary>
    /// The order is deliberate: history handling is flagged first, then the feedback page opens,
    /// with its failures logged, then the uninstall statistic is sent by blocking on the async
    /// call, so the method returns only after sending. An exception from sending is not caught
    /// here.
    /// </summary>
    public void BeginRemoval()
    {
        translationHistoryHandling.IsUninstalling = true;
        OpenUninstallPage();

        logger.Info("Send uninstall statistic...");
        statisticSenderFactory.Value.Create().SendStatisticImmediatelyAsync(new UninstalledStatistic()).GetAwaiter().GetResult();
        logger.Info("Send uninstall statistic finished");
    }

    /// <summary>
    /// FeedbackQuery appends reason=deinstall to the uninstall URL; any failure, including reading
    /// the config value, is logged and swallowed.
    /// </summary>
    private void OpenUninstallPage()
    {
        try
        {
            if (!appConfiguration.GetValueOrDefault(SuppressOpenUninstallPageAppConfigKey, false))
            {
                logger.Info("Open uninstall feedback page");
                displayExternalSites.ShowExternalSite(
                    routeConfiguration.UninstallPageUrl.AppendQuery(new FeedbackQuery())
                );
            }
            else
            {
                logger.Info("Open uninstall feedback page skipped");
            }
        }
        catch (Exception e)
        {
            logger.Error("Opening feedback page on uninstall failed. Error: {e}", e);
        }
    }

    public void ResetInstanceId()
    {
        instanceIdRepository.Reset();
    }

    /// <summary>
    /// The logger is closed and flushed before anything is deleted, so nothing is logged afterwards
    /// and deletion errors are swallowed silently. The app-data and local app-data directories are
    /// each removed recursively, and only if they exist.
    /// </summary>
    public void EndRemoval()
    {
        logger.CloseAndFlush();

        try
        {
            if (fileSystem.IsDirectoryExists(appSpecificPaths.DeepLAppDataDirectory))
            {
                fileSystem.DeleteDirectory(
                    appSpecificPaths.DeepLAppDataDirectory, doRecursive: true
                );
            }

            if (fileSystem.IsDirectoryExists(appSpecificPaths.DeepLLocalAppDataDirectory))
            {
                fileSystem.DeleteDirectory(
                    appSpecificPaths.DeepLLocalAppDataDirectory, doRecursive: true
                );
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Example: app name X with CurrentUser opens Uninstall\X writable in that hive and sets
    /// DisplayVersion; a key that opens as null only logs a warning. Access, disposal and lookup
    /// exceptions are logged as warnings, and any other exception as an error.
    /// </summary>
    public void WriteVersionToRegistry(string appNameInRegistry, string versionString, RegistrySpace registrySpace)
    {
        try
        {
            var uninstallerKey = registryManager
                .Get($@"{uninstallerBaseRegistryKey}\{appNameInRegistry}", registrySpace)
                .OpenKey(writable: true);

            if (uninstallerKey != null)
            {
                uninstallerKey.SetValue("DisplayVersion", versionString);
            }
            else
            {
                logger.Warning($"Could not write display version to registry since " +
                               $"registry key in {registrySpace} was not found");
            }
        }
        catch (Exception ex) when (ex is SecurityException or UnauthorizedAccessException
                                       or ObjectDisposedException or KeyNotFoundException)
        {
            logger.Warning("Could not write display version to registry: {Exception}", ex);
        }
        catch (Exception ex)
        {
            logger.Error("Could not write display version to registry: {Exception}", ex);
        }
    }

    /// <summary>
    /// Only stores the pair; a later construction picks it up through GetAndClearUpdatedVersions
    /// and exposes it as WasUpdatedFrom/ToVersion.
    /// </summary>
    public void OnIsUpdatedTo(ImplementationVersion from, ImplementationVersion to)
    {
        installerHandling.SaveUpdatedVersion(from, to);
    }

    /// <summary>
    /// Does nothing when the migration flag file exists. Otherwise a stored uninstall value or an
    /// instance id that already existed counts as a reinstall, and only a fresh id with no
    /// uninstall value counts as a new install.
    /// </summary>
    public void SendInstalledStatistic()
    {
        try
        {
            // If reading the registry throws, the catch logs it and no statistic is sent.
            var uninstallValue = registryManager
                .Get(RegistryNames.RegistryBaseKey,
                    RegistrySpace.CurrentUser)
                .OpenKey(throwOnMissingSubKey: true)
                ?.GetValue(RegistryNames.RegistryUninstalledValueName);

            if (!fileSystem.IsFileExists(appSpecificPaths.DeepLLocalAppDataZeroInstallMigrationFlagFile))
            {
                if (uninstallValue != null || !instanceIdRepository.CreatedOnThisRun)
                {
                    // re-install or machine-change
                    appInfoViewModel.PublishReinstalledStatistic();
                }
                else
                {
                    appInfoViewModel.PublishInstalledStatistic();
                }
            }
        }
        catch (Exception e)
        {
            logger.Error("Sending (Re)InstalledStatistic failed. Exception: {e}", e);
        }
    }

    /// <summary>
    /// Unlike the uninstall page, the URL is rebuilt from its full path and query and gets no extra
    /// parameters.
    /// </summary>
    public void OpenInstallPage()
    {
        try
        {
            if (!appConfiguration.GetValueOrDefault(SuppressOpenInstallPageAppConfigKey, false))
            {
                logger.Info("Open install feedback page");
                displayExternalSites.ShowExternalSite(new Url(routeConfiguration.InstallPageUrl.FullPathWithQuery));
            }
            else
            {
                logger.Info("Open install feedback page skipped");
            }
        }
        catch (Exception e)
        {
            logger.Error("Opening install page on install failed. Error: {e}", e);
        }
    }

    /// <summary>
    /// Query added to the uninstall page URL.
    /// </summary>
    private sealed class FeedbackQuery : UrlQuery
    {
        public FeedbackQuery()
        {
            AddParameter("reason", "deinstall");
        }
    }
}

public interface IInstallerViewModel
{
    bool WasUpdated { get; }
    bool IsFirstRun { get; }

    ImplementationVersion? WasUpdatedFromVersion { get; }
    ImplementationVersion? WasUpdatedToVersion { get; }

    string[] ContextMenuSupportedFileExtensions { get; }

    void OnIsUpdatedTo(ImplementationVersion from, ImplementationVersion to);

    void OpenInstallPage();

    void SendInstalledStatistic();

    void BeginRemoval();

    void ResetInstanceId();

    void EndRemoval();

    void WriteVersionToRegistry(string appNameInRegistry, string versionString, RegistrySpace registrySpace);
}
