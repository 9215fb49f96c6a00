/*
 * Drives the app's Zero Install lifecycle: installation-mode detection, update checks, auto-start
 * integration, restart, version registration and removal. The constructor pushes proxy settings
 * into process environment variables. A background task then determines InstallationMode, runs the
 * protocol-handler heal, publishes the initial auto-start state, adds the default access point for
 * portable installs and writes the version to the registry. InstallationMode picks user or
 * machine-wide scope for later integration queries, integration changes and the registry write, so
 * those depend on that task having run. Update and integration calls go through the retry policy,
 * and failures here are logged rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using DeepL.Utilities.Constants;
using DeepL.Utilities.DI;
using DeepL.Utilities.Environment;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.FileSystem;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Shell;
using DeepL.ViewModels;
using DeepL.ViewModels.App;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.Installer;
using DeepL.ViewModels.Proxy;
using NanoByte.Common;
using ZeroInstall.Client;
using ZeroInstall.Model;
using ZeroInstall.Model.Selection;
using VersionExtensions = DeepL.Utilities.Extensions.VersionExtensions;
using EnvironmentVariableTarget = DeepL.Utilities.Environment.EnvironmentVariableTarget;
using DeepL.Utilities.Registry;

#pragma warning disable S1075 // we need hard coded URLs here

namespace DeepL.Views.Installer;

internal sealed class Installer :
    IInstaller,
    IAutoRunRepository,
    IIsFirstRunChecker,
    IContainerInstance,
    IInstallationModeProvider,
    IDisposable
{
    /// <summary>
    /// Zero Install category whose presence in the integration set means auto-start is on; it has
    /// the same value as ZeroInstallCategories.AutoStart.
    /// </summary>
    private static readonly string autoStart = "auto-start";

    /// <summary>
    /// Fallback feed, used only when the environment supplies no feed URI.
    /// </summary>
    private static readonly string deepLZeroInstallFeedUri = "https://downloads.example/windows/0install/feed.xml";
    private readonly FeedUri                                   feedUri;
    private readonly IZeroInstallClient                        zeroInstallClient;
    private readonly IDeepLSchemeHandlerHealer                 deepLSchemeHandlerHealer;
    private readonly IZeroInstallClientPollyPolicy             zeroInstallClientPollyPolicy;
    private readonly IAppInfoViewModel                         appInfoViewModel;
    private readonly IAppSpecificPathsViewModel                appSpecificPaths;
    private readonly ILogger                                   logger;
    private readonly IInstallerViewModel                       installerViewModel;
    /// <summary>
    /// Last known auto-start state. It starts false and is only updated from a fresh read of the
    /// integrations, never from the requested value.
    /// </summary>
    private readonly BehaviorSubject<bool>                     observeIsAutorunEnabled            = new(false);
    /// <summary>
    /// True from the start of an auto-start toggle until its integration change and re-read have
    /// finished.
    /// </summary>
    private readonly BehaviorSubject<bool>                     observeIsAutorunEnabledBusy        = new(false);
    private readonly IEnvironmentVariableManager               environmentVariableManager;
    private readonly IInstanceProxyHandlingViewModel           instanceProxyHandlingViewModel;
    private readonly IInstallationDateProvider                 installationDateProvider;
    private readonly ICurrentAdminStatus                       currentAdminStatus;
    /// <summary>
    /// Pending update check: non-null from CheckForUpdates until its continuation clears it.
    /// </summary>
    private          Task?                                     update;

    /// <summary>
    /// Holds the enum's default value until the constructor's background task assigns it.
    /// </summary>
    public InstallationMode InstallationMode
    {
        get;
        private set;
    }

    /// <summary>
    /// Becomes true once a successful check has stored a selected version string.
    /// </summary>
    public bool IsUpdateAvailable => !string.IsNullOrEmpty(UpdatedToVersion);

    public string UpdatedToVersion { get; private set; } = string.Empty;

    private readonly CompositeDisposable compositeDisposable = new();

    public Installer(
        IZeroInstallClient zeroInstallClient,
        IZeroInstallClientPollyPolicy zeroInstallClientPollyPolicy,
        IAppInfoViewModel appInfoViewModel,
        IAppSpecificPathsViewModel appSpecificPaths,
        IInstallerViewModel installerViewModel,
        ILogger logger,
        IInstanceProxyHandlingViewModel instanceProxyHandlingViewModel,
        IEnvironmentVariableManager environmentVariableManager,
        IInstallationDateProvider installationDateProvider,
        ICurrentAdminStatus currentAdminStatus,
        IDeepLSchemeHandlerHealer deepLSchemeHandlerHealer,
        IRunMode runMode)
    {
        feedUri = ZeroInstallEnvironment.FeedUri ?? new FeedUri(uriString: deepLZeroInstallFeedUri);
        this.zeroInstallClient = zeroInstallClient;
        this.deepLSchemeHandlerHealer = deepLSchemeHandlerHealer;
        this.zeroInstallClientPollyPolicy = zeroInstallClientPollyPolicy;
        this.appInfoViewModel = appInfoViewModel;
        this.appSpecificPaths = appSpecificPaths;
        this.logger = logger;
        this.logger = logger;
        this.installerViewModel = installerViewModel;
        this.environmentVariableManager = environmentVariableManager;
        this.instanceProxyHandlingViewModel = instanceProxyHandlingViewModel;
        this.installationDateProvider = installationDateProvider;
        this.currentAdminStatus = currentAdminStatus;

        observeIsAutorunEnabled.DisposeLaterBy(compositeDisposable);
        observeIsAutorunEnabledBusy.DisposeLaterBy(compositeDisposable);

        // Proxy variables are set before any Zero Install work starts, and again on every proxy
        // settings change.
        SetProxyForInstaller();

        instanceProxyHandlingViewModel.ObserveChange.Subscribe(_ => SetProxyForInstaller()).DisposeLaterBy(compositeDisposable);

        UpdateInstallationDate();

        // The order of steps matters: the auto-start read, the portable integration and the
        // registry hive all read InstallationMode, which is set first.
        Task.Run(async () =>
        {
            InstallationMode = DetermineInstallationMode();
            this.logger.Info("Installation mode is '{InstallationMode}'", InstallationMode);

            // Repair the deepl: protocol handler if it is broken.
            await deepLSchemeHandlerHealer.HealIfBrokenAsync(feedUri);

            // A null result (integrations unreadable) leaves the subject at its initial false.
            // IsDisposed prevents publishing if Dispose already ran.
            if (GetIsAutorunEnabled() is { } isAutorunEnabled && !observeIsAutorunEnabled.IsDisposed)
                observeIsAutorunEnabled.OnNext(isAutorunEnabled);

            // Portable installs get the default access point added on every start.
            if (InstallationMode == InstallationMode.Portable)
                await IntegrateAsync(add: ZeroInstallCategories.DefaultAccessPoint);

            if (!runMode.IsDebug)
                UpdateVersionInRegistry();
        });
    }

    private void UpdateInstallationDate()
    {
        // Backfills a missing or MinValue date. On first run it becomes now; otherwise it becomes
        // the user settings file's creation time, a local DateTime converted to an offset with the
        // local zone. If the file is absent, MinValue is stored, so the same check repeats on the
        // next start.
        if (!installationDateProvider.HasInstallationDate() || installationDateProvider.InstallationDate == DateTimeOffset.MinValue)
            installationDateProvider.InstallationDate = IsFirstRun
                ? DateTimeOffset.UtcNow
                : File.Exists(appSpecificPaths.UserSettingsFile)
                    ? new FileInfo(appSpecificPaths.UserSettingsFile).CreationTime
                    : DateTimeOffset.MinValue;
    }

    private InstallationMode DetermineInstallationMode()
    {
        try
        {
            // The first query (no machineWide argument) returning any category gives Portable;
            // otherwise the machine-wide query returning any category gives SystemwidePerUserLink.
            if (zeroInstallClient.GetIntegration(feedUri).Any())
                return InstallationMode.Portable;
            if (zeroInstallClient.GetIntegration(feedUri, machineWide: true).Any())
                return InstallationMode.SystemwidePerUserLink;
        }
        catch (OperationCanceledException)
        {
            logger.Info("Determining installation mode was cancelled");
        }
        catch (Exception ex) when (ex is IOException or TemporarilyUnavailableException)
        {
            logger.Warning("Could not determine installation mode: {Exception}", ex);
        }
        catch (Exception e)
        {
            logger.Error("Could not determine installation mode: {Exception}", e);
        }

        // Reached when neither query finds integrations or when a query fails. Cancellation logs
        // as Info, IO or temporary unavailability as Warning, and anything else as Error;
        // Systemwide is then assumed.
        return InstallationMode.Systemwide;
    }

    private void UpdateVersionInRegistry()
    {
        installerViewModel.WriteVersionToRegistry(feedUri       .PrettyEscape(),
                                                  appInfoViewModel.Version.ToSemanticVersionString(),
                                                  GetRegistryHiveSpace()
                                                 );

        // Only SystemwidePerUserLink writes to HKLM; Portable and Systemwide both use HKCU.
        RegistrySpace GetRegistryHiveSpace()
        {
            const RegistrySpace UseMachineWideHive = RegistrySpace.LocalMachine;
            const RegistrySpace UseUserHive        = RegistrySpace.User;

            var useMachineHive = InstallationMode == InstallationMode.SystemwidePerUserLink;

            return useMachineHive ? UseMachineWideHive : UseUserHive;
        }
    }

    public bool IsFirstRun => installerViewModel.IsFirstRun;

    /// <summary>
    /// True only between a CheckForUpdates call and its continuation clearing the field.
    /// </summary>
    public bool IsUpdateActive => update != null;

    public bool CanRestart => true;

    public void Restart(RestartAdminMode restartAdminMode)
    {
        try
        {
            // NonAdmin starts a new instance through Zero Install's run command, elevated only
            // when the current process is already admin. OverridableMachineWide always elevates,
            // and any other mode starts nothing. Start errors are only logged.
            if (restartAdminMode == RestartAdminMode.NonAdmin)
            {
                if (currentAdminStatus.AdminStatus != AdminStatus.Admin)
                    ProcessUtils.Start(zeroInstallClient.GetRunStartInfo(feedUri, false, false));
                else
                    ProcessUtils.Start(ProcessUtils.AsAdmin(zeroInstallClient.GetRunStartInfo(feedUri, false, false)));
            }

            if (restartAdminMode == RestartAdminMode.OverridableMachineWide)
                ProcessUtils.Start(ProcessUtils.AsAdmin(zeroInstallClient.GetRunStartInfo(feedUri, false, false)));
        }
        catch (Exception e)
        {
            logger.Warning("Could not restart app (restartAdminMode={Admin}): {Exception}", restartAdminMode, e);
        }
    }


    public void DoFirstRunRoutine()
    {
        installerViewModel.SendInstalledStatistic();
        installerViewModel.OpenInstallPage();
    }

    public void CheckForUpdates()
    {
        // The inner method catches every exception, so the continuation clears the field on a
        // completed, non-faulted task. A second call while one is pending starts another check and
        // replaces the stored task.
        update = CheckForUpdatesAsync().ContinueWith(_ => update = null);

        async Task CheckForUpdatesAsync()
        {
            try
            {
                logger.Info("Checking for update");
                // Only a true result from the retried UpdateAsync leads to selecting the
                // implementation and reporting the running version against the selected one. For
                // example, running 1.2.0 with 1.3.0 selected reports that pair and sets
                // UpdatedToVersion to "1.3.0".
                if (await zeroInstallClientPollyPolicy.FuncAsync(() => zeroInstallClient.UpdateAsync(feedUri)))
                {
                    var selections = await zeroInstallClient.SelectAsync(feedUri, noNetwork: false, refresh: false);

                    var possibleNewVersion = new ImplementationVersion(appInfoViewModel.Version);
                    var newVersion = selections.MainImplementation.Version;
                    installerViewModel.OnIsUpdatedTo(possibleNewVersion, newVersion);
                    UpdatedToVersion = newVersion.ToString();
                }

                logger.Info("Checking for update done");
            }
            catch (Exception e)
            {
                logger.Warning("Checking for update failed: {e}", e);
            }
        }
    }

    public void WaitUntilUpdateComplete()
    {
        // Blocks the caller until the pending check and its continuation finish; returns
        // immediately when none is pending.
        update?.Wait();
    }

    private bool? GetIsAutorunEnabled()
    {
        // Null when integrations could not be read, otherwise whether auto-start is among them.
        return GetIntegrations()?.Contains(autoStart);
    }

    private async Task SetAutoRunEnabledAsync(bool enabled)
    {
        observeIsAutorunEnabledBusy.OnNext(true);

        await IntegrateAsync(add: enabled ? autoStart : null,
                             remove: enabled ? null : autoStart);

        // Publishes the re-read state rather than the requested one, so a failed integration
        // change leaves the old value visible. Because IntegrateAsync and GetIntegrations catch
        // their own exceptions, the busy flag below is cleared after each attempt.
        if (GetIsAutorunEnabled() is { } isAutorunEnabled)
            observeIsAutorunEnabled.OnNext(isAutorunEnabled);

        observeIsAutorunEnabledBusy.OnNext(false);
    }

    /// <summary>
    /// Each of add and remove becomes a one-element array or null. The last argument makes the
    /// change machine-wide for SystemwidePerUserLink installs. Failures that outlast the retries
    /// are logged, not thrown.
    /// </summary>
    private async Task IntegrateAsync(string? add = null, string? remove = null)
    {
        try
        {
            logger.Info("Updating desktop integration");
            await zeroInstallClientPollyPolicy.ActionAsync(() =>
                                                               zeroInstallClient.IntegrateAsync(feedUri,
                                                                                                add is null ? null : [add],
                                                                                                remove is null ? null : [remove],
                                                                                                InstallationMode == InstallationMode.SystemwidePerUserLink
                                                                                               )
                                                          ).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            logger.Warning("Zero Install desktop integration adding '{add}' and removing '{remove}' failed: {e}", add ?? "none", remove ?? "none", ex);
        }
    }

    private ISet<string>? GetIntegrations()
    {
        try
        {
            // Scope follows InstallationMode. Both catch branches return null, so callers can tell
            // an unknown state from an empty set.
            return zeroInstallClient.GetIntegration(feedUri, machineWide: InstallationMode == InstallationMode.SystemwidePerUserLink);
        }
        catch (Exception ex) when (ex is IOException or TemporarilyUnavailableException)
        {
            logger.Warning("Getting current Zero Install desktop integration failed: {e}", ex);
            return null;
        }
        catch (Exception e)
        {
            logger.Error("Getting current Zero Install desktop integration failed: {e}", e);
            return null;
        }
    }

    public void OnRemoval()
    {
        installerViewModel.BeginRemoval();

        logger.Info("Reset userId repository");
        installerViewModel.ResetInstanceId();
        logger.Info("Reset userId repository (again)");
        installerViewModel.ResetInstanceId();

        installerViewModel.EndRemoval();
    }

    public bool IsAutorunEnabled
    {
        // The getter returns the last published state. The setter starts the change in the
        // background and returns at once, so a read right after setting yields the old value until
        // the re-read publishes.
        get => observeIsAutorunEnabled.Value;
        set => Task.Run(() => SetAutoRunEnabledAsync(value));
    }

    /// <summary>
    /// The BehaviorSubject replays its current value to new subscribers, and DistinctUntilChanged
    /// suppresses repeats when an unchanged state is published again.
    /// </summary>
    public IObservable<bool> ObserveIsAutorunEnabled => observeIsAutorunEnabled.DistinctUntilChanged().AsObservable();

    public bool IsAutorunEnabledBusy => observeIsAutorunEnabledBusy.Value;

    public IObservable<bool> ObserveIsAutorunEnabledBusy => observeIsAutorunEnabledBusy.DistinctUntilChanged().AsObservable();

    private void SetProxyForInstaller()
    {
        // Credentials and host/port are set independently, each only when applyable; otherwise the
        // existing process variables are left as they are. Child processes started from this
        // process inherit these variables.
        if (instanceProxyHandlingViewModel.AreCredentialsApplyable)
        {
            environmentVariableManager.SetEnvironmentVariable(key: "http_proxy_user",
                                                              value: instanceProxyHandlingViewModel.Username,
                                                              target: EnvironmentVariableTarget.Process
                                                             );

            environmentVariableManager.SetEnvironmentVariable(key: "http_proxy_pass",
                                                              value: instanceProxyHandlingViewModel.Password.ToUnsecureString(),
                                                              target: EnvironmentVariableTarget.Process
                                                             );
        }

        if (instanceProxyHandlingViewModel.AreSettingsApplyable)
        {
            // Host proxy.local with port 8080 yields http_proxy=proxy.local:8080, with no scheme
            // prefix.
            environmentVariableManager.SetEnvironmentVariable(key: "http_proxy",
                                                              value: $"{instanceProxyHandlingViewModel.Host}:{instanceProxyHandlingViewModel.Port}",
                                                              target: EnvironmentVariableTarget.Process
                                                             );
        }
    }

    /// <inheritdoc />
    public void Dispose() => compositeDisposable.Dispose();
}
