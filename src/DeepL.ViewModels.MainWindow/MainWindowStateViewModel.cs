/*
 * Holds the main window's size, position, window state, selected tab and overlay as bindable
 * properties that raise change notifications. The constructor registers two start-size
 * configuration keys, restores the last saved geometry and picks a first tab. It then subscribes
 * to user-feature changes, so tab availability and the selected tab follow what the user may
 * access. Changing SelectedTab or IsVisible publishes a view-opened statistic, which
 * CanPublishStatistics can switch off. SaveWindowPosition writes the geometry back through
 * IWindowConfigurationHandling, the restore command only signals ObserveWindowRestore, and Dispose
 * ends the constructor's subscriptions.
 */
using System;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Windows.Input;
using DeepL.Models.Configuration;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Statistics.Domain;
using DeepL.Utilities.Events;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.FeatureIntroduction.Display;
using DeepL.ViewModels.Helper;

namespace DeepL.ViewModels.MainWindow;

internal sealed class MainWindowStateViewModel : ViewModelBase, IMainWindowStateViewModel
{
    /// <summary>
    /// These keys are registered with -1. LoadLastWindowPosition treats any negative value as
    /// unset, so a non-negative value overrides the saved size for that dimension.
    /// </summary>
    internal static readonly string windowStartWidthConfigKey = "app.width";
    internal static readonly string windowStartHeightConfigKey = "app.height";
    /// <summary>
    /// Used as the initial Left and Top, and as the fallback when no saved position exists.
    /// </summary>
    private static readonly double startWindowLeft = 100.0;
    private static readonly double startWindowTop = 100.0;

    /// <summary>
    /// Emits when RestoreWindowCommand runs and is exposed read-only through ObserveWindowRestore;
    /// subscribers carry out the restore.
    /// </summary>
    private readonly ISubject<Unit> restoreWindowSubject = new Subject<Unit>();
    /// <summary>
    /// These are used when neither configuration nor a saved size exists. The width stays 1050
    /// after the MinWindowWidth clamp.
    /// </summary>
    private const double defaultWidth = 1050.0;
    private const double defaultHeight = 680.0;
    private bool isBlockedValue;
    private readonly CompositeDisposable compositeDisposable = new();
    private readonly IWindowConfigurationHandling windowConfigurationHandling;
    private readonly IEventPublisher eventPublisher;
    private readonly IAppConfiguration appConfiguration;
    private double width = defaultWidth;
    private double height = defaultHeight;
    private double left = startWindowLeft;
    private double top = startWindowTop;
    private MainWindowTab selectedTab = MainWindowTab.Translator;
    private WindowStateViewModel windowState;
    private bool isVisible;
    private bool isActive;
    private bool isFocused;
    private MainWindowOverlay selectedOverlay = MainWindowOverlay.None;

    public double Width
    {
        get => width;
        set => SetAndRaisePropertyChanged(ref width, value);
    }

    public double Height
    {
        get => height;
        set => SetAndRaisePropertyChanged(ref height, value);
    }

    public double Left
    {
        get => left;
        set => SetAndRaisePropertyChanged(ref left, value);
    }

    public double Top
    {
        get => top;
        set => SetAndRaisePropertyChanged(ref top, value);
    }

    /// <summary>
    /// LoadLastWindowPosition clamps the start width to at least this value, so a saved width of
    /// 800 becomes 990. Height has no such lower bound.
    /// </summary>
    public double MinWindowWidth => 990;

    public WindowStateViewModel WindowState
    {
        get => windowState;
        set => SetAndRaisePropertyChanged(ref windowState, value);
    }

    public MainWindowTab SelectedTab
    {
        get => selectedTab;
        set
        {
            // The follow-up work runs only on a real change, so assigning the same tab publishes
            // no duplicate statistic.
            if (SetAndRaisePropertyChanged(ref selectedTab, value))
            {
                PublishStatisticsForCurrentSelectedTab();
                // IsTabContentsVisible is computed, so its change has to be raised by hand here.
                RaisePropertyChanged(nameof(IsTabContentsVisible));
            }
        }
    }

    public bool IsTabContentsVisible =>
        SelectedTab != MainWindowTab.None;

    /// <summary>
    /// Maps the tab to a statistic kind. None and any unlisted tab give ViewOpenedKind.None, which
    /// PublishStatisticsForCurrentSelectedTab skips.
    /// </summary>
    public ViewOpenedKind SelectedViewOpenedKind => SelectedTab switch
    {
        MainWindowTab.Translator => ViewOpenedKind.TextTranslation,
        MainWindowTab.ImageTranslator => ViewOpenedKind.IMG,
        MainWindowTab.DocTrans => ViewOpenedKind.DocumentTranslatorExtension,
        MainWindowTab.Write => ViewOpenedKind.Write,
        MainWindowTab.History => ViewOpenedKind.History,
        _ => ViewOpenedKind.None
    };

    public MainWindowOverlay SelectedOverlay
    {
        get => selectedOverlay;
        set
        {
            if (SetAndRaisePropertyChanged(ref selectedOverlay, value))
            {
                // IsOverlayShown is computed from SelectedOverlay, so it is raised alongside it.
                RaisePropertyChanged(nameof(IsOverlayShown));
            }
        }
    }

    public ICommand MaximizeWindowCommand { get; }
    public ICommand MinimizeWindowCommand { get; }
    public ICommand RestoreWindowCommand { get; }

    public bool IsOverlayShown =>
        SelectedOverlay != MainWindowOverlay.None;

    public IObservable<Unit> ObserveWindowRestore =>
        restoreWindowSubject.AsObservable();

    public bool IsVisible
    {
        get => isVisible;
        set
        {
            // Showing or hiding re-runs the publish, but it only sends while visible, so showing
            // the window counts as opening the current tab.
            if (SetAndRaisePropertyChanged(ref isVisible, value))
            {
                PublishStatisticsForCurrentSelectedTab();
            }
        }
    }

    public bool IsActive
    {
        get => isActive;
        set => SetAndRaisePropertyChanged(ref isActive, value);
    }

    public bool IsFocused
    {
        get => isFocused;
        set => SetAndRaisePropertyChanged(ref isFocused, value);
    }

    public bool IsBlocked
    {
        get => isBlockedValue;
        set => SetAndRaisePropertyChanged(ref isBlockedValue, value);
    }

    private bool isTextTranslationTabAvailable;
    public bool IsTextTranslationTabAvailable
    {
        get => isTextTranslationTabAvailable;
        private set => SetAndRaisePropertyChanged(ref isTextTranslationTabAvailable, value);
    }

    private bool isWriteTabAvailable;
    public bool IsWriteTabAvailable
    {
        get => isWriteTabAvailable;
        private set => SetAndRaisePropertyChanged(ref isWriteTabAvailable, value);
    }

    private bool isImageTranslationTabAvailable;
    public bool IsImageTranslationTabAvailable
    {
        get => isImageTranslationTabAvailable;
        private set => SetAndRaisePropertyChanged(ref isImageTranslationTabAvailable, value);
    }

    private bool isDocumentTranslationTabAvailable;
    public bool IsDocumentTranslationTabAvailable
    {
        get => isDocumentTranslationTabAvailable;
        private set => SetAndRaisePropertyChanged(ref isDocumentTranslationTabAvailable, value);
    }

    public bool IsBootingUp { get; set; }

    /// <summary>
    /// PublishEvent checks this flag; false suppresses both view-opened and tab-switch statistics.
    /// </summary>
    public bool CanPublishStatistics { get; set; } = true;

    public MainWindowStateViewModel(
        IWindowConfigurationHandling windowConfigurationHandling,
        IHaveMainScheduler haveMainScheduler,
        ICurrentUserFeatures currentUserFeatures,
        IEventPublisher eventPublisher,
        IMainWindowTabSelector mainWindowTabSelector,
        IDisplayAssistantFeatureIntroduction displayAssistantFeatureIntroduction,
        IAppConfigurationRegistry appConfigurationRegistry,
        IAppConfiguration appConfiguration)
    {
        this.windowConfigurationHandling = windowConfigurationHandling;
        this.eventPublisher = eventPublisher;
        this.appConfiguration = appConfiguration;

        // The same -1 default is used when these keys are read in LoadLastWindowPosition, where a
        // negative value means no override.
        appConfigurationRegistry.RegisterAppConfigurationSetting(windowStartWidthConfigKey,
            -1.0d, false);
        appConfigurationRegistry.RegisterAppConfigurationSetting(windowStartHeightConfigKey,
            -1.0d, false);

        MinimizeWindowCommand = new SimpleCommand(() => WindowState = WindowStateViewModel.Minimized);
        MaximizeWindowCommand = new SimpleCommand(() => WindowState = WindowStateViewModel.Maximized);
        // Restore leaves WindowState unchanged and only emits on the subject.
        RestoreWindowCommand = new SimpleCommand(() => restoreWindowSubject.OnNextUnit());

        // Runs after the keys are registered above and before the first tab is chosen.
        LoadLastWindowPosition();

        // This assignment already calls PublishStatisticsForCurrentSelectedTab, but nothing is
        // sent because IsVisible is still false.
        SelectedTab = mainWindowTabSelector.FirstTab;

        // StartWith feeds the current features first, so availability is set from the start and
        // again on each later change. Handling runs on the main scheduler.
        currentUserFeatures.ObserveUserFeatureChanges
            .StartWith(currentUserFeatures.UserFeatures)
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(userFeatures =>
            {
                UpdateTabAvailability(userFeatures);
                // If the current tab's product is no longer accessible, the selector returns its
                // first accessible tab or None. For example, losing Write access while on Write
                // moves to Translator when text translation is allowed.
                SelectedTab = mainWindowTabSelector.UpdateSelectedTab(SelectedTab);
            })
            .DisposeLaterBy(compositeDisposable);
        // Whenever any overlay other than None is selected, the feature introduction is hidden.
        this.ObserveProperty(nameof(SelectedOverlay))
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Where(_ => SelectedOverlay != MainWindowOverlay.None)
            .Subscribe(_ => displayAssistantFeatureIntroduction.Hide())
            .DisposeLaterBy(compositeDisposable);
    }

    private void UpdateTabAvailability(UserFeatures userFeatures)
    {
        IsTextTranslationTabAvailable = userFeatures.CanAccessProduct(UserProduct.TextTranslation);
        IsWriteTabAvailable = userFeatures.CanAccessProduct(UserProduct.Write);
        // Image translation availability follows the text translation product, as in
        // MainWindowTabSelector.
        IsImageTranslationTabAvailable = userFeatures.CanAccessProduct(UserProduct.TextTranslation);
        IsDocumentTranslationTabAvailable = userFeatures.CanAccessProduct(UserProduct.DocumentTranslation);
    }

    public void SaveWindowPosition()
    {
        // Skips saving when any coordinate is NaN or infinite, leaving the stored position as it
        // was.
        if (!IsMainWindowPositionValid())
        {
            return;
        }

        var windowState = WindowState switch
        {
            WindowStateViewModel.Minimized => MainWindowState.Minimized,
            WindowStateViewModel.Maximized => MainWindowState.Maximized,
            _ => MainWindowState.Normal
        };

        // The minimized state is stored as well, and LoadLastWindowPosition maps it back to
        // Minimized on the next start.
        windowConfigurationHandling.SetPosition(windowState, Left, Top, Width, height);
    }

    private void LoadLastWindowPosition()
    {
        var startWidthConfiguration = appConfiguration.GetValueOrDefault(
            windowStartWidthConfigKey, -1.0);
        var startHeightConfiguration = appConfiguration.GetValueOrDefault(
            windowStartHeightConfigKey, -1.0);

        // Priority is a non-negative config value, then the saved size, then the default. For
        // example, config -1 with no saved width gives 1050, while config 1200 gives 1200 whatever
        // was saved.
        var startWidth = startWidthConfiguration >= 0 ? startWidthConfiguration : (windowConfigurationHandling.WindowWidth ?? defaultWidth);
        var startHeight = startHeightConfiguration >= 0 ? startHeightConfiguration : (windowConfigurationHandling.WindowHeight ?? defaultHeight);

        Width = Math.Max(startWidth, MinWindowWidth);
        Height = startHeight;

        // Position has no configuration override, only the saved value or 100.
        Left = windowConfigurationHandling.WindowLeft ?? startWindowLeft;
        Top = windowConfigurationHandling.WindowTop ?? startWindowTop;

        WindowState = windowConfigurationHandling.LastWindowState switch
        {
            MainWindowState.Minimized => WindowStateViewModel.Minimized,
            MainWindowState.Maximized => WindowStateViewModel.Maximized,
            _ => WindowStateViewModel.Normal
        };
    }

    private bool IsMainWindowPositionValid()
    {
        // NaN fails both comparisons, so it counts as not finite along with both infinities.
        bool IsFinite(double x) => x > double.NegativeInfinity && x < double.PositiveInfinity;

        return IsFinite(Top) && IsFinite(Left) && IsFinite(Height) && IsFinite(Width);
    }

    public void PublishStatisticsForCurrentSelectedTab()
    {
        // Hidden windows and tabs without a statistic kind publish nothing.
        if (IsVisible && SelectedViewOpenedKind is not ViewOpenedKind.None)
        {
            PublishEvent(new ViewOpenedStatistic(SelectedViewOpenedKind));
        }
    }

    public void PublishTabSwitchAsStatistic(MainWindowTab toTab)
    {
        // Compares against the current SelectedTab, so call this before the tab changes;
        // re-selecting the same tab sends nothing.
        if (SelectedTab != toTab)
        {
            // Tabs without a mapping yield null, and no event is sent for them.
            var tabSwitchStateTo = toTab switch
            {
                MainWindowTab.Translator => TabSwitchStatistic.Tab.Translator,
                MainWindowTab.DocTrans => TabSwitchStatistic.Tab.DocTrans,
                MainWindowTab.Write => TabSwitchStatistic.Tab.Write,
                MainWindowTab.History => TabSwitchStatistic.Tab.History,
                MainWindowTab.ImageTranslator => TabSwitchStatistic.Tab.ImageTranslator,
                _ => (TabSwitchStatistic.Tab?)null
            };

            if (tabSwitchStateTo is not null)
            {
                PublishEvent(new TabSwitchStatistic(tabSwitchStateTo.Value));
            }
        }
    }

    private void PublishEvent(object message)
    {
        if (CanPublishStatistics)
        {
            eventPublisher.Publish(message);
        }
    }

    /// <summary>
    /// Ends the feature and overlay subscriptions made in the constructor.
    /// </summary>
    public void Dispose()
    {
        compositeDisposable.Dispose();
    }
}
