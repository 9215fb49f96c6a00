using System;
using System.IO;
using System.Reactive.Concurrency;
using System.Threading.Tasks;
using DeepL.Models.B2B;
using DeepL.Models.Browser;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Session;
using DeepL.Models.Shortcuts;
using DeepL.Persistence.Option;
using DeepL.Persistence.Option.Handling;
using DeepL.Utilities.Events;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Native.ActiveWindow;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.B2B.BlockUsage;
using DeepL.ViewModels.Clipboard;

namespace DeepL.Tests.ViewModels.Clipboard;

// The shortcut side of the app as the container joins it: the preferences in a settings file of a temporary folder,
// the translate and rewrite shortcut listeners over FetchShortcutText and ClipboardReaderWriter, on the fake desktop.
internal sealed class ShortcutApp : IDisposable
{
    /// <summary>
    /// Each instance gets its own folder, so tests share no settings. Dispose deletes it.
    /// </summary>
    private readonly string directory = Directory.CreateTempSubdirectory("deepl-shortcut-").FullName;

    public ILogger Logger { get; } = NullLogger.Instance;
    public FakeDesktop Desktop { get; } = new();
    public FakeShortcuts Shortcuts { get; } = new();
    public EventAggregator Events { get; } = new();
    public ICurrentUserFeatures FreeUser { get; } = new FixedUserFeatures(UserFeatures.OfflineDefault);
    public ImmediateScheduling Schedulers { get; } = new();
    public OptionsRepository Options { get; }
    public InstancePreferencesHandling Instance { get; }
    public ShortcutPreferencesHandling ShortcutPreferences { get; }
    public ProcessBlacklistHandling Blacklist { get; }
    public ClipboardReaderWriter Clipboard { get; }
    public B2BFreeUsageAllowedSpecification B2BUsage { get; }
    public SessionManager SessionManager { get; }
    public TranslatorShortcutListener TranslatorShortcutListener { get; }

    public ShortcutApp()
    {
        // Opened before the handlings, which all read and write through it.
        Options = OptionsRepositories.Open(directory);
        Instance = new InstancePreferencesHandling(Options) { Logger = Logger };
        ShortcutPreferences = new ShortcutPreferencesHandling(Options, new ReservedShortcuts());
        Blacklist = new ProcessBlacklistHandling([], Options, Logger);
        Clipboard = new ClipboardReaderWriter(Desktop, Desktop, Logger);
        B2BUsage = new B2BFreeUsageAllowedSpecification(new NoAdminConfiguration(), FreeUser);
        SessionManager = new SessionManager(new ThirtyMinuteSessions(), Schedulers, Logger);
        // The factory makes a new FetchShortcutText for each press.
        TranslatorShortcutListener = new TranslatorShortcutListener(Shortcuts,
            shortcutPressed => new FetchShortcutText(shortcutPressed, new FetchShortcutTextConfiguration(),
                new ActiveWindowProvider(Desktop, Desktop), Desktop, Clipboard, Logger, Desktop, Schedulers, Schedulers,
                Desktop.ListenToClipboard, SessionManager),
            ShortcutPreferences, new ShortcutStatusChanger(Options), Schedulers);
    }

    /// <summary>
    /// Subscribes at once, so it must be called before the action that publishes the event. A
    /// missing event ends in a TimeoutException after 10 seconds.
    /// </summary>
    public Task<T> Next<T>() => System.Reactive.Threading.Tasks.TaskObservableExtensions.ToTask(
        System.Reactive.Linq.Observable.Timeout(System.Reactive.Linq.Observable.FirstAsync(Events.Observe<T>()), TimeSpan.FromSeconds(10)));

    public void Dispose()
    {
        // The handlings are disposed before their folder is deleted.
        Instance.Dispose();
        ShortcutPreferences.Dispose();
        Blacklist.Dispose();
        Directory.Delete(directory, true);
    }

    // The UI thread's scheduler (WPF) runs at once here; the background one is the real one.
    internal sealed class ImmediateScheduling : IHaveMainScheduler, IHaveBackgroundScheduler
    {
        /// <summary>
        /// UI-thread work runs inline, but the fetch still runs on the task pool, so tests must
        /// await results or wait for them.
        /// </summary>
        public IScheduler MainScheduler => ImmediateScheduler.Instance;
        public IScheduler BackgroundScheduler => TaskPoolScheduler.Default;
    }

    private sealed class ThirtyMinuteSessions : ISessionManagerConfiguration
    {
        public TimeSpan InactiveTimeSpanToTriggerSessionSwitching => TimeSpan.FromMinutes(30);
    }

    // No administrator policy (registry) blocks the free usage.
    private sealed class NoAdminConfiguration : IB2BAdminConfigurationHandling
    {
        public IObservable<System.Reactive.Unit> ObserveChange => System.Reactive.Linq.Observable.Never<System.Reactive.Unit>();
        public void ApplyChanges() { }
        /// <summary>
        /// Stays false unless a test sets it.
        /// </summary>
        public bool IsFreeAppUsageBlocked { get; set; }
    }
}

// The account's features (from the account server in the program).
internal sealed class FixedUserFeatures(UserFeatures userFeatures) : ICurrentUserFeatures
{
    public UserFeatures UserFeatures { get; } = userFeatures;
    /// <summary>
    /// Return emits the features once and then completes.
    /// </summary>
    public IObservable<UserFeatures> ObserveUserFeatureChanges => System.Reactive.Linq.Observable.Return(UserFeatures);
}

