using System;
using System.IO;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using DeepL.Models.B2B;
using DeepL.Models.Blacklist;
using DeepL.Models.ContextualPopup;
using DeepL.Models.FeatureUsageHistory;
using DeepL.Models.Oidc;
using DeepL.Models.Session;
using DeepL.Models.Translator;
using DeepL.Persistence.Option.Handling;
using DeepL.Utilities;
using DeepL.Utilities.Automation;
using DeepL.Utilities.Blacklist;
using DeepL.Utilities.Events;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Native.ActiveWindow;
using DeepL.ViewModels.Assistant;
using DeepL.ViewModels.Assistant.Display;
using DeepL.ViewModels.Assistant.Popup;
using DeepL.ViewModels.B2B.BlockUsage;
using DeepL.ViewModels.ContextualPopup.Display;
using DeepL.ViewModels.HiddenMenu.Display;
using DeepL.ViewModels.HiddenMenu.UserFeaturesOverride;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.Oidc;
using DeepL.ViewModels.Routing;
using DeepL.ViewModels.Settings;
using DeepL.ViewModels.TranslationHistory;
using DeepL.ViewModels.Translator;
using DeepL.ViewModels.Write.Bridge;
using MrMeeseeks.ResXToViewModelGenerator;
using Xunit;

namespace DeepL.Tests.ViewModels.Assistant;

public sealed class AssistantTests : IDisposable
{
    /// <summary>
    /// xUnit creates a new instance for each test, so each test gets its own options directory,
    /// removed in Dispose.
    /// </summary>
    private readonly string directory = Directory.CreateTempSubdirectory("deepl-assistant-").FullName;

    // UI Automation (Windows): the focused element of another program and its selected text.
    private sealed class Automation : IAutomationManager
    {
        /// <summary>
        /// The test pushes focus changes here; the listener sees them through
        /// ObserveExternalElementFocus.
        /// </summary>
        public Subject<IExternalUiElement> Focus { get; } = new();
        public IObservable<IExternalUiElement> ObserveExternalElementFocus => Focus;
        /// <summary>
        /// The test drives the listener only through the Focus stream.
        /// </summary>
        public IExternalUiElement FocusedExternalUiElement => null!;
        public bool IsObserving { get; set; }
        public void Refresh() { }
    }

    private sealed class Selection(string processName, string text) : IExternalUiElement
    {
        /// <summary>
        /// For "game", only the first field matches the blacklisted entry; the display name and
        /// flags differ.
        /// </summary>
        public ProcessInfo SourceProcess { get; } = new(processName, processName, null, true, true);
        public int SourceProcessId => 4711;
        public AutomationBoundingBox AutomationBoundingBox => new(0, 0, 800, 600);
        public bool IsTextEditable => true;
        public bool HasTextSelection => true;
        public string TextSelection => text;
        public AutomationBoundingBox[] TextSelectionBoundingBoxParts => [];
        /// <summary>
        /// The popup position asserted in the test is derived from this box.
        /// </summary>
        public AutomationBoundingBox FullTextSelectionBoundingBox => new(100, 200, 300, 20);
        public string[] SupportedPatternIds => [];
        public IExternalUiElement GetParent() => this;
    }

    /// <summary>
    /// One object serves several interfaces: the foreground is never blocked, the mouse is never
    /// pressed and the main window never becomes active or focused.
    /// </summary>
    private sealed class Desktop : IForegroundBlockedObserver, IAutomationClickTrigger, IActiveWindowProvider,
        IMainWindowActivationObserver, IMainWindowFocusedObserver
    {
        public IObservable<bool> ObserveForegroundBlocked => Observable.Return(false);
        public bool IsLeftMouseButtonPressed => false;
        public ActiveWindow ActiveWindow => new(42, 4711, false);
        public IObservable<bool> ObserveMainWindowActivation => Observable.Never<bool>();
        public IObservable<bool> ObserveMainWindowFocused => Observable.Never<bool>();
        public bool IsMainWindowActive => false;
        public bool IsMainWindowFocused => false;
    }

    private sealed class NoSignIn : IOidcBusyIndicator
    {
        public IObservable<bool> ObserveBusyChanges => Observable.Never<bool>();
        public bool IsBusy { get; set; }
    }

    // The bubble (WPF) next to the selection: what it was shown with, or that it was taken away.
    private sealed class Bubble : IDisplayAssistantView
    {
        /// <summary>
        /// Show emits the info and Hide emits null, so the next change tells whether the bubble
        /// appeared or was taken away.
        /// </summary>
        public Subject<DisplayAssistantInfo?> Changes { get; } = new();
        public void Show(DisplayAssistantInfo info) => Changes.OnNext(info);
        public void Hide() => Changes.OnNext(null);
    }

    // The Quick Translate / Quick Write popup (WPF).
    private sealed class Popup : IDisplayContextualPopup
    {
        public ContextualPopupRequest? Shown { get; private set; }
        /// <summary>
        /// Only the last request is kept.
        /// </summary>
        public void Show(ContextualPopupRequest request) => Shown = request;
    }

    [Fact]
    public async Task ActivatingTheAssistantOpensThePopupOnTheSelectionAndNothingOpensInABlacklistedProgram()
    {
        var logger = NullLogger.Instance;
        var texts = new CurrentTextsViewModel();
        var events = new EventAggregator();
        var options = OptionsRepositories.Open(directory);
        var preferences = new InstancePreferencesHandling(options) { Logger = logger };
        var processBlacklist = new ProcessBlacklistHandling([], options, logger);
        processBlacklist.AddProcessToBlacklist(new ProcessInfo("game", "Game", null, false, true));
        // No policy strings are passed to TestAppConfiguration.Create here, unlike in the block
        // tests.
        var currentUser = new CurrentUser(new UserFeaturesOverride(), new ServerInformation(new SettingsDto { Server = "live" }), logger)
        {
            User = TestUsers.Free
        };
        var features = new CurrentUserFeatures(logger, currentUser);
        var (configuration, registry) = TestAppConfiguration.Create();
        var desktop = new Desktop();
        var automation = new Automation();
        var bubble = new Bubble();
        var popup = new Popup();

        using var listener = new AssistantListener(automation, desktop, preferences, new ImmediateSchedulers(), bubble,
            new AssistantLocationResolver(new FakeCultureInfo()), desktop, new AssistantBlacklistHandling([], processBlacklist), desktop,
            desktop, desktop, new CurrentAssistantLocation(),
            new AssistantUsageSpecification(new B2BFreeUsageAllowedSpecification(new B2BAdminConfigurationHandling(configuration, registry), features), features));
        // The two delegates throw, so the Quick Translate path fails the test if it ever calls
        // them.
        var activator = new ContextualPopupActivator(new NoSignIn(), Inert.Of<ITranslationHistoryViewModel>(),
            Inert.Of<IDisplayMainWindow>(), features, events, preferences, popup, desktop, texts, Inert.Of<ITranslationRequestHandler>(),
            (_, _, _) => throw new InvalidOperationException("not for the popup"), _ => throw new InvalidOperationException("not for the popup"),
            Inert.Of<IWriteViewModel>(), new NoDeveloperOptions(), Inert.Of<IHiddenMenuAvailable>(), logger);
        // Listening starts before any focus is pushed.
        listener.StartAssistant();

        // Subject does not replay. ToTask subscribes now, before OnNext, so the first change is
        // not missed. The timeout bounds a missing change to 10 seconds.
        var shown = bubble.Changes.FirstAsync().Timeout(TimeSpan.FromSeconds(10)).ToTask();
        automation.Focus.OnNext(new Selection("winword", "Hello world"));
        var info = await shown;

        // The bubble is clicked: its menu opens Quick Translate
        var bubbleViewModel = new AssistantViewModel(info!, Inert.Of<ISessionManager>());
        var menu = new AssistantPopupMenuViewModel(bubbleViewModel, Inert.Of<ISessionManager>(), preferences, processBlacklist, activator,
            features, events, Inert.Of<IFeatureUsageHistory>());
        menu.ActivateMiniDeepLCommand.Execute(null);

        // 400 and 220 match the selection box's 100 + 300 and 200 + 20; the popup is placed 12 and
        // 15 short of them.
        Assert.Equal(("Hello world", ContextualPopupPageIdentifier.QuickTranslate, 400 - 12, 220 - 15),
            (popup.Shown?.SourceText, popup.Shown?.Page, popup.Shown?.X, popup.Shown?.Y));

        // Subscribed before the next focus for the same reason as above.
        var hidden = bubble.Changes.FirstAsync().Timeout(TimeSpan.FromSeconds(10)).ToTask();
        automation.Focus.OnNext(new Selection("game", "Level 3"));
        // Null is a Hide: a selection in the blacklisted program takes the bubble away instead of
        // showing it.
        Assert.Null(await hidden);
    }

    /// <summary>
    /// Recursive, because the options repositories write files into the directory.
    /// </summary>
    public void Dispose() => Directory.Delete(directory, recursive: true);
}
