using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using DeepL.Models.App;
using DeepL.Models.Close;
using DeepL.Models.Configuration;
using DeepL.Models.Configuration.Types;
using DeepL.Models.InstanceId;
using DeepL.Models.Localization;
using DeepL.Models.Oidc;
using DeepL.Models.Proxy;
using DeepL.Models.Statistics;
using DeepL.Persistence.TranslationHistory;
using DeepL.Utilities;
using DeepL.Persistence.Option.Handling;
using DeepL.Utilities.Environment;
using DeepL.Utilities.Events;
using DeepL.Utilities.FileSystem;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Shell;
using DeepL.ViewModels.HiddenMenu.UserFeaturesOverride;
using DeepL.ViewModels.Installer;
using DeepL.ViewModels.Preferences.Display;
using DeepL.ViewModels.Preferences.General;
using DeepL.ViewModels.Proxy;
using DeepL.ViewModels.Routing;
using DeepL.ViewModels.Settings;
using DeepL.Views.Installer;
using MrMeeseeks.ResXToViewModelGenerator;
using Xunit;
using ZeroInstall.Client;
using ZeroInstall.Model;
using ZeroInstall.Model.Selection;

namespace DeepL.Tests.ViewModels;

// Updates and autorun: Installer and InstallerViewModel as the container joins them. At the edges: the 0install
// host program (its stand-in, or a recording one), the Windows registry and the admin check.
public sealed class InstallerTests : IDisposable
{
    /// <summary>
    /// Both Create calls in one test share this folder, so a second start reads the options the
    /// first one stored.
    /// </summary>
    private readonly string directory = Directory.CreateTempSubdirectory("deepl-installer-").FullName;

    [Fact]
    public async Task AutorunFollowsTheGeneralPage()
    {
        var zeroInstall = new RecordingZeroInstall();
        var registry = new InMemoryRegistry();
        // The uninstall entry 0install made when it integrated the app.
        var uninstallKey = registry.Get($@"Software\Microsoft\Windows\CurrentVersion\Uninstall\{new FeedUri("https://downloads.example/windows/0install/feed.xml").PrettyEscape()}");
        // The key has to exist before the installer starts, because the start writes
        // DisplayVersion into it.
        uninstallKey.CreateOrOpenKey();
        using var installer = Create(zeroInstall, registry).Installer;
        var texts = new CurrentTextsViewModel();
        var options = OptionsRepositories.Open(directory);
        using var instancePreferences = new InstancePreferencesHandling(options) { Logger = NullLogger.Instance };
        var page = new GeneralPreferencesPageViewModel(installer, new ImmediateSchedulers(), texts,
            new CloseApplicationHandler(new GeneralPreferencesHandling(options)), new NoPreferencesWindow(), instancePreferences,
            new CurrentUserFeatures(NullLogger.Instance, new CurrentUser(new UserFeaturesOverride(), new ServerInformation(new SettingsDto()), NullLogger.Instance)),
            new EventAggregator());

        // The installer's start finds no deepl: handler registered and heals it by integrating every category, auto-start too.
        await zeroInstall.Until(integrations => integrations.Contains("capability-registration"));

        // The page passes each change on asynchronously, so each one is awaited before the next is
        // made.
        page.IsAutorunEnabled = false;
        await zeroInstall.Until(integrations => !integrations.Contains("auto-start"));

        page.IsAutorunEnabled = true;
        await zeroInstall.Until(integrations => integrations.Contains("auto-start"));
        // The start wrote the running version into the uninstall entry.
        await MiniDeepL.MiniDeepLJoin.Until(() => uninstallKey.OpenKey(readOnly: true).HasValue("DisplayVersion"));
    }

    [Fact]
    public void AFoundUpdateIsReportedAndTheNextStartKnowsItWasUpdated()
    {
        // Any NewVersion makes UpdateAsync report an update, and SelectAsync then gives 25.2.0.
        // This is newer than the 25.1.0 the app runs.
        var zeroInstall = new RecordingZeroInstall { NewVersion = new ImplementationVersion(new Version(25, 2, 0)) };
        using (var installer = Create(zeroInstall).Installer)
        {
            installer.CheckForUpdates();
            // The check runs on the installer's own task, so the asserts must wait until it
            // completes.
            installer.WaitUntilUpdateComplete();

            Assert.True(installer.IsUpdateAvailable);
            Assert.Equal("25.2.0", installer.UpdatedToVersion);
        }

        // A fresh host knows no new version, so WasUpdated can only come from what the first start
        // stored under the folder.
        var nextStart = Create(new RecordingZeroInstall()).ViewModel;
        Assert.True(nextStart.WasUpdated);
        Assert.Equal("25.2.0", nextStart.WasUpdatedToVersion!.ToString());
    }

    public void Dispose() => Directory.Delete(directory, recursive: true);

    private (Installer Installer, InstallerViewModel ViewModel) Create(IZeroInstallClient zeroInstall, InMemoryRegistry? registry = null)
    {
        var logger = NullLogger.Instance;
        var paths = new TempAppSpecificPaths(directory);
        // Each start gets a fresh registry unless a test passes its own to inspect it afterwards.
        registry ??= new InMemoryRegistry();
        var fileSystem = new FileSystem(lines => new IniFile(lines));
        var app = new FakeAppInfo("25.1.0");
        var settings = new SettingsDto { Server = "local" };
        var configurationRegistry = new AppConfigurationRegistry(new AppConfigurationSettingTypeMapper());
        var configuration = new AppConfiguration(logger,
            new AppConfigurationStorages(new AppConfigurationStoragesProvider { Storages = [] }, new AppConfigurationSourcePriority()),
            configurationRegistry);
        var viewModel = new InstallerViewModel(
            new RouteConfiguration(settings, new BaseRouteConfiguration(settings), app, new CultureParameterWorkaround(), new FakeCultureInfo()),
            new InstallerHandling(OptionsRepositories.Open(directory), logger),
            new TranslationHistoryHandling(id => new TranslationHistoryDatabaseRepository(id, paths) { Logger = logger, FileSystem = fileSystem },
                new TranslationHistoryConsent(new TranslationHistoryUserConsentDatabaseRepository(paths), logger),
                new CurrentUser(new UserFeaturesOverride(), new ServerInformation(settings), logger), new DateTimeOffsetSource(), logger),
            logger, new NoExternalSites(), paths,
            fileSystem, new InstanceIdRepository(registry, logger, new Lazy<IAppInfo>(app)),
            new Lazy<IStatisticSenderFactory>(() => throw new InvalidOperationException("no removal here")), app, registry,
            configurationRegistry, configuration);
        var installer = new Installer(zeroInstall, new ZeroInstallClientPollyPolicy(logger), app, paths, viewModel, logger,
            new InstanceProxyHandlingViewModel(new InstanceProxyHandling(configurationRegistry, configuration)),
            new EnvironmentVariableManager(logger), new InstallationDateProvider(logger, registry), new NotAdmin(),
            new DeepLSchemeHandlerHealer(registry, zeroInstall, fileSystem, logger), new RunMode());
        return (installer, viewModel);
    }

    // A 0install host that keeps the desktop integration it is given and may know a newer version.
    private sealed class RecordingZeroInstall : IZeroInstallClient
    {
        public HashSet<string> Integrations { get; } = [];
        public ImplementationVersion? NewVersion { get; init; }

        public ISet<string> GetIntegration(FeedUri uri, bool machineWide = false)
        {
            // IntegrateAsync runs on installer tasks while the test polls. A copy is returned so
            // the caller reads without holding the lock.
            lock (Integrations)
            {
                return new HashSet<string>(Integrations);
            }
        }

        // The page hands the change to the installer on a task of its own: wait until it has reached 0install.
        public async Task Until(Func<ISet<string>, bool> condition)
        {
            // Polls at most 10 s every 10 ms. The assert after the loop turns a timeout into a
            // failing test.
            var deadline = DateTime.UtcNow.AddSeconds(10);
            while (!condition(GetIntegration(null!)) && DateTime.UtcNow < deadline)
                await Task.Delay(10);
            Assert.True(condition(GetIntegration(null!)));
        }

        public Task IntegrateAsync(FeedUri uri, IEnumerable<string>? add = null, IEnumerable<string>? remove = null, bool machineWide = false)
        {
            lock (Integrations)
            {
                // Adds come before removes, so a name given in both ends up removed.
                Integrations.UnionWith(add ?? []);
                Integrations.ExceptWith(remove ?? []);
            }

            return Task.CompletedTask;
        }

        public void Remove(FeedUri uri) { }
        public Task<bool> UpdateAsync(FeedUri uri) => Task.FromResult(NewVersion != null);

        public Task<Selections> SelectAsync(FeedUri uri, bool noNetwork, bool refresh) =>
            Task.FromResult(new Selections { MainImplementation = new ImplementationSelection { Version = NewVersion! } });

        /// <summary>
        /// Running the app through 0install is not part of these tests.
        /// </summary>
        public ProcessStartInfo GetRunStartInfo(FeedUri uri, bool noNetwork, bool refresh) => throw new NotSupportedException();
    }

    private sealed class NotAdmin : ICurrentAdminStatus
    {
        public AdminStatus AdminStatus => AdminStatus.IsNotAdmin;
        /// <summary>
        /// Emits the one status and completes, so the admin status never changes.
        /// </summary>
        public IObservable<AdminStatus> ObserveAdminStatusChanges => Observable.Return(AdminStatus.IsNotAdmin);
    }

    private sealed class NoPreferencesWindow : IDisplayPreferencesView
    {
        public void Show(ShowPreferencePage? showPreferencePage) { }
    }
}
