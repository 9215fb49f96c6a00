using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;
using DeepL.Models.Localization;
using DeepL.Models.Oidc;
using DeepL.Models.Translator;
using DeepL.Models.TranslationHistory;
using DeepL.Persistence.FeatureUsageHistory;
using DeepL.Persistence.TranslationHistory;
using DeepL.Utilities;
using DeepL.Utilities.Events;
using DeepL.Utilities.FileSystem;
using DeepL.Utilities.Logging;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.HiddenMenu.Display;
using DeepL.ViewModels.Localization;
using DeepL.ViewModels.HiddenMenu.UserFeaturesOverride;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.Preferences.Display;
using DeepL.ViewModels.Routing;
using DeepL.ViewModels.Settings;
using DeepL.ViewModels.TranslationHistory;
using DeepL.ViewModels.Translator.Bridge;
using MrMeeseeks.ResXToViewModelGenerator;
using Xunit;

namespace DeepL.Tests.ViewModels;

// The history tab: TranslationHistoryViewModel on the history and consent files as the container joins them.
// At the edges: the translator page's bridge, the main window, the dialogs and the system clock.
public sealed class TranslationHistoryViewModelTests : IDisposable
{
    /// <summary>
    /// Each test instance gets its own directory for the history, consent and usage databases.
    /// Dispose removes it.
    /// </summary>
    private readonly string directory = Directory.CreateTempSubdirectory("deepl-history-tab-").FullName;

    [Fact]
    public void ATranslationIsListedAfterOptInAndItsItemLoadsBackIntoTheTranslator()
    {
        var paths = new TempAppSpecificPaths(directory);
        var logger = NullLogger.Instance;
        var texts = new CurrentTextsViewModel();
        var clock = new DateTimeOffsetSource();
        // Immediate schedulers make a saved item appear in the list before Save returns.
        var schedulers = new ImmediateSchedulers();
        var settings = new SettingsDto { Server = "local" };
        var currentUser = new CurrentUser(new UserFeaturesOverride(), new ServerInformation(settings), logger);
        var userId = currentUser.User.UserId;
        var consent = new TranslationHistoryConsent(new TranslationHistoryUserConsentDatabaseRepository(paths), logger);
        using var handling = new TranslationHistoryHandling(
            id => new TranslationHistoryDatabaseRepository(id, paths) { Logger = logger, FileSystem = new FileSystem(lines => new IniFile(lines)) },
            consent, currentUser, clock, logger);
        var cultures = new Cultures(logger, texts);
        var featureUsage = new FeatureUsageHistory(new FeatureUsageHistoryDatabaseRepository(paths), logger, clock, currentUser);
        var translator = TranslatorPage.Create();
        var mainWindow = new MainWindow();
        using var viewModel = new TranslationHistoryViewModel(
            item => new TranslationHistoryItemViewModel(item, cultures, new CurrentUserFeatures(logger, currentUser), texts, clock, schedulers),
            handling, consent, currentUser, schedulers, schedulers, translator, mainWindow, new NoDialogs(),
            new MessageBoxButtonInfoFactory(texts), new NoExternalSites(), new NoDeveloperOptions(), new HiddenMenuAvailable(paths),
            new EventAggregator(), texts, clock, mainWindow, new Lazy<ITranslationHistoryItemViewModelPositionProvider>(new FirstPosition()),
            new NoDialogs(), logger, featureUsage, mainWindow);

        // Without consent the item is not stored and the tab stays empty.
        Assert.False(handling.Save(TranslationHistoryItemGenerator.GenerateItem("de", userId, clock.UtcNow)));
        Assert.False(viewModel.HasTranslationHistoryItems);

        // Consent is set for the same user id that the saved items carry.
        consent.SetConsent(userId, TranslationHistoryUserConsentState.OptedIn); // as the opt-in dialog's "enable" does
        var translation = TranslationHistoryItemGenerator.GenerateItem("fr", userId, clock.UtcNow);
        Assert.True(handling.Save(translation));

        // No refresh is called. The list follows the handling's saves.
        var item = Assert.Single(viewModel.TranslationHistoryItemViewModels);
        // The main window fake always reports itself active.
        Assert.True(viewModel.IsActive);
        viewModel.LoadTranslationHistoryItemCommand.Execute(item);

        // The recorded argument is the HistoryItem handed to the translator page's bridge.
        var loaded = (HistoryItem)Assert.Single(((TranslatorPage)(object)translator).Calls[nameof(ITextTranslatorBridge.LoadHistoryItemAsync)]);
        Assert.Equal((translation.SourceText, translation.TargetText), (loaded.SourceText, loaded.TargetText));
        // Loading an item also switches the main window to the translator.
        Assert.Equal(MainWindowPage.Translator, mainWindow.Page);
        // Loading an item is recorded as feature usage under "history_entry".
        Assert.Contains(featureUsage.Records, record => record.FeatureId == "history_entry");
    }

    /// <summary>
    /// The directory is deleted recursively because the repositories write files into it.
    /// </summary>
    public void Dispose() => Directory.Delete(directory, recursive: true);

    /// <summary>
    /// The observables never fire, so no activation or system-time change disturbs the test.
    /// </summary>
    private sealed class MainWindow : ISwitchMainWindowPage, IMainWindowActivationObserver, ISystemTimeObserver
    {
        public MainWindowPage? Page { get; private set; }
        public void SwitchPage(MainWindowPage page) => Page = page;
        public IObservable<bool> ObserveMainWindowActivation => Observable.Never<bool>();
        public bool IsMainWindowActive => true;
        public IObservable<Unit> ObserveSystemTimeChanges => Observable.Never<Unit>();
    }

    /// <summary>
    /// Every item is placed at position 0.
    /// </summary>
    private sealed class FirstPosition : ITranslationHistoryItemViewModelPositionProvider
    {
        public int DeterminePosition(ITranslationHistoryItemViewModel item) => 0;
    }

    /// <summary>
    /// Every message box is answered with Cancel, and preferences are never shown.
    /// </summary>
    private sealed class NoDialogs : IDisplayMessageBox, IDisplayPreferencesView
    {
        public MessageBoxAnswer ShowDialog(string title, string message, IReadOnlyList<MessageBoxButtonInfo> buttons) => MessageBoxAnswer.Cancel;
        public MessageBoxAnswer ShowDialog(string title, string message, MessageBoxButtonInfo button) => MessageBoxAnswer.Cancel;
        public void Show(ShowPreferencePage? showPreferencePage) { }
    }
}
