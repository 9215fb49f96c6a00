using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reactive.Linq;
using DeepL.Models.Close;
using DeepL.Models.FeatureUsageHistory;
using DeepL.ViewModels.Installer;
using DeepL.Models.Oidc;
using DeepL.Models.Oidc.Api;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Shortcuts;
using DeepL.Persistence.Option;
using DeepL.Persistence.Option.Handling;
using DeepL.Utilities.Events;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Native;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.HiddenMenu.UserFeaturesOverride;
using DeepL.ViewModels.Notifications;
using DeepL.Utilities;
using DeepL.ViewModels.Preferences;
using DeepL.ViewModels.Preferences.Advanced;
using DeepL.ViewModels.Preferences.Display;
using DeepL.ViewModels.Preferences.General;
using DeepL.ViewModels.Preferences.KeyboardShortcuts;
using DeepL.ViewModels.Routing;
using DeepL.ViewModels.Settings;
using MrMeeseeks.ResXToViewModelGenerator;
using Xunit;
using static DeepL.Tests.ViewModels.Preferences.ProxyPreferencesTests;

namespace DeepL.Tests.ViewModels.Preferences;

// The preferences window and its pages as the container joins them, on the settings file.
public sealed class PreferencesWindowTests : IDisposable
{
    /// <summary>
    /// xUnit makes a new instance for every test, so each test gets its own settings directory, and
    /// Dispose removes it.
    /// </summary>
    private readonly string directory = Directory.CreateTempSubdirectory("deepl-tests-").FullName;
    private readonly CurrentTextsViewModel texts = new();
    private readonly EventAggregator events = new();

    // 0install's "auto-start" access point (Windows only).
    private sealed class NoAutoRun : IAutoRunRepository
    {
        /// <summary>
        /// Settable only so the page can write to it. The observables never emit, so the page never
        /// sees an outside change.
        /// </summary>
        public bool IsAutorunEnabled { get; set; }
        public IObservable<bool> ObserveIsAutorunEnabled => Observable.Never<bool>();
        public bool IsAutorunEnabledBusy => false;
        public IObservable<bool> ObserveIsAutorunEnabledBusy => Observable.Never<bool>();
    }

    /// <summary>
    /// Any attempt to show a dialog throws, so a test path that reaches one fails rather than
    /// waiting on a window.
    /// </summary>
    private sealed class NoDialogs : IDisplayPreferencesView, IDisplayMessageBox
    {
        public void Show(ShowPreferencePage? showPreferencePage) => throw new NotSupportedException();
        public MessageBoxAnswer ShowDialog(string caption, string text, IReadOnlyList<MessageBoxButtonInfo> buttons) => throw new NotSupportedException();
        public MessageBoxAnswer ShowDialog(string title, string message, MessageBoxButtonInfo button) => throw new NotSupportedException();
    }

    // The feature usage database (LiteDB).
    private sealed class UsageRecords : IFeatureUsageHistory
    {
        public List<FeatureUsageHistoryItem> Records { get; } = [];
        /// <summary>
        /// Only the enum overload is recorded, so calls through the string overload do not appear
        /// here.
        /// </summary>
        public List<Features> Recorded { get; } = [];
        public IObservable<System.Reactive.Unit> ObserveRecordChanges => Observable.Never<System.Reactive.Unit>();
        public bool RecordUsage(Features feature)
        {
            Recorded.Add(feature);
            return true;
        }
        public bool RecordUsage(string feature) => true;
        public bool DeleteAll() => true;
        public FeatureUsageHistoryItem GetUsageHistory(string feature) => throw new NotSupportedException();
    }

    // The list of running apps (Windows processes): the user picks this one.
    private sealed class PickApp(ProcessInfo app) : IDisplayAppListView
    {
        /// <summary>
        /// Ignores the apps to leave out and always returns the same pick.
        /// </summary>
        public ProcessInfo? Show(IEnumerable<ProcessInfo> appsToIgnore) => app;
    }

    /// <summary>
    /// Each call builds separate user state from default settings, so pages built by separate calls
    /// share none of it.
    /// </summary>
    private ICurrentUserFeatures UserFeatures()
    {
        var serverInformation = new ServerInformation(new SettingsDto());
        return new CurrentUserFeatures(NullLogger.Instance, new CurrentUser(new UserFeaturesOverride(), serverInformation, NullLogger.Instance));
    }

    /// <summary>
    /// The window takes the repository for its own dialog settings, so two windows on the same
    /// directory see each other's stored page.
    /// </summary>
    private PreferencesViewModel CreateWindow(OptionsRepository repository, ShowPreferencePage? startPage, IFeatureUsageHistory usage) =>
        new(startPage, texts, new EmptyPreferencesPageViewModel(texts, new ImmediateSchedulers()),
            new DialogConfigurationConfigurationHandling(repository), new MessageBoxButtonInfoFactory(texts), events, new NoDialogs(), usage);

    private GeneralPreferencesPageViewModel CreateGeneralPage(OptionsRepository repository) =>
        new(new NoAutoRun(), new ImmediateSchedulers(), texts, new CloseApplicationHandler(new GeneralPreferencesHandling(repository)),
            new NoDialogs(), new InstancePreferencesHandling(repository) { Logger = NullLogger.Instance }, UserFeatures(), events);

    /// <summary>
    /// Also returns the rewrite shortcut so tests can drive it. Its handling and view model use the
    /// same ReservedShortcuts instance.
    /// </summary>
    private (KeyboardShortcutsPreferencesPageViewModel, RewriteTextShortcutPreferenceViewModel) CreateShortcutsPage(OptionsRepository repository)
    {
        var reservedShortcuts = new ReservedShortcuts();
        var userFeatures = UserFeatures();
        var rewriteShortcut = new RewriteTextShortcutPreferenceViewModel(texts, events, userFeatures,
            new ShortcutPreferencesHandling(repository, reservedShortcuts), new ShortcutTextsProvider([]), new NoDialogs(),
            new ImmediateSchedulers(), reservedShortcuts);
        return (new KeyboardShortcutsPreferencesPageViewModel(texts, new ImmediateSchedulers(), [rewriteShortcut], userFeatures), rewriteShortcut);
    }

    [Fact]
    public void ThePreferencesWindowKeepsTheLastPageAndAPageChangePersists()
    {
        var repository = OptionsRepositories.Open(directory);
        var usage = new UsageRecords();
        var window = CreateWindow(repository, ShowPreferencePage.Previous, usage);
        var generalPage = CreateGeneralPage(repository);
        var (shortcutsPage, _) = CreateShortcutsPage(repository);
        // The list order differs from the pages' own Index values. The general page is listed
        // second yet selected first, so selection follows Index, not position.
        window.SetPossiblePages([shortcutsPage, generalPage]);
        // This is the only OnPreferencesShow in the test. The single usage record asserted at the
        // end comes from here.
        window.OnPreferencesShow();
        Assert.Same(generalPage, window.SelectedPage); // index 0 first

        var changed = new List<string?>();
        generalPage.PropertyChanged += (_, e) => changed.Add(e.PropertyName);
        generalPage.IsQuitAppChecked = true;
        generalPage.UseAppOnShortcut = true;
        // The close-behaviour and quick-access choices refresh under their own names.
        Assert.Contains(nameof(generalPage.IsQuitAppChecked), changed);
        Assert.Contains(nameof(generalPage.UseAppOnShortcut), changed);
        window.SelectPageCommand.Execute(shortcutsPage);
        // The page chosen here is what the next run selects from the stored settings.
        window.OnPreferencesClose();

        // Opened again in the next run: the last page, and the closing behaviour chosen.
        var nextRun = OptionsRepositories.Open(directory);
        var nextWindow = CreateWindow(nextRun, ShowPreferencePage.Previous, usage);
        nextWindow.SetPossiblePages([CreateShortcutsPage(nextRun).Item1, CreateGeneralPage(nextRun)]);
        Assert.Equal(1, nextWindow.SelectedPage.Index);
        // Checking the quit box is stored as ClosingBehavior.Close.
        Assert.Equal(ClosingBehavior.Close, new GeneralPreferencesHandling(nextRun).ClosingBehavior);
        // The second window shares the usage records but is never shown, so it adds nothing.
        Assert.Equal([Features.PreferencesWindowShown], usage.Recorded);
    }

    // The features modal's "open shortcut settings" names the page as a later revision does.
    [Fact]
    public void ARequestForTheShortcutSettingsOpensTheShortcutsPage()
    {
        var repository = OptionsRepositories.Open(directory);
        var window = CreateWindow(repository, ShowPreferencePage.ShortcutSettings, new UsageRecords());
        var (shortcutsPage, _) = CreateShortcutsPage(repository);
        // The shortcuts page is listed second and is still chosen, so the start page is matched by
        // page, not by list position.
        window.SetPossiblePages([CreateGeneralPage(repository), shortcutsPage]);
        Assert.Same(shortcutsPage, window.SelectedPage);
    }

    [Fact]
    public void TheShortcutsPageStoresANewShortcutAndRefusesAReservedOne()
    {
        var repository = OptionsRepositories.Open(directory);
        var (_, rewriteShortcut) = CreateShortcutsPage(repository);
        var notifications = new List<Notification>();
        using var subscription = events.Observe<Notification>().Subscribe(notifications.Add);

        rewriteShortcut.UseWin = false; // Ctrl + Win + W becomes Ctrl + W
        // This is refused: the stored key stays Ctrl + W, the view model reverts to W, and exactly
        // one notification is raised.
        rewriteShortcut.Key = new KeysStroke(Key.C); // Ctrl + C is the system's copy

        // Read through a fresh repository, so the value must already be on disk.
        var stored = new ShortcutPreferencesHandling(OptionsRepositories.Open(directory), new ReservedShortcuts()).RewriteTextKey;
        Assert.Equal(new ShortcutKey(Key.W, ctrl: true), stored);
        Assert.Equal(new KeysStroke(Key.W), rewriteShortcut.Key);
        Assert.EndsWith("is already used by Windows.", Assert.Single(notifications).Text);
    }

    [Fact]
    public void TheAdvancedPageBlocksTheAppChosenFromTheAppList()
    {
        var repository = OptionsRepositories.Open(directory);
        var blacklist = new ProcessBlacklistHandling([], repository, NullLogger.Instance);
        var window = CreateWindow(repository, ShowPreferencePage.Advanced, new UsageRecords());
        var advancedPage = new AdvancedPreferencesPageViewModel(window,
            new BlockedAppsPreferencesViewModel(blacklist, new ImmediateSchedulers(), events, app => new BlockedAppViewModel(app, blacklist, events)),
            null!, new PickApp(new ProcessInfo("notepad", "Notepad", "notepad.exe", true, true)), texts, new ImmediateSchedulers(), UserFeatures());

        // The command opens the app list, whose fake returns Notepad at once.
        advancedPage.SelectAppsToBlockCommand.Execute(null);

        // The list shows the display name, while the settings file stores the process name.
        Assert.Equal(["Notepad"], advancedPage.BlockedAppsPreferencesViewModel.BlockedApps.Select(app => app.AppName));
        var stored = new ProcessBlacklistHandling([], OptionsRepositories.Open(directory), NullLogger.Instance).GetProcessBlacklist();
        Assert.Equal("notepad", Assert.Single(stored).ProcessName);
        Assert.False(window.ShowInactivityOverlay);
    }

    public void Dispose() => Directory.Delete(directory, true);
}
