/*
 * Drives one Mini DeepL window: it holds the window geometry, the registered pages and the
 * selected one, and exposes commands for closing, switching pages and opening settings. After
 * construction, SetPossiblePages registers the visible pages, initializes them and selects the
 * requested page, and OnWindowOpen then reports the open statistic. Every close path ends in
 * CloseWindow, which notifies the pages and emits on ObserveClose; the reason-taking overload
 * sends the close statistic first. Page lifecycle calls reach only enabled, visible pages, and an
 * exception from one page is logged without stopping the rest.
 */
using System.ComponentModel;
using System.Windows.Input;
using DeepL.Models.ContextualPopup;
using DeepL.Models.Statistics.Domain;
using DeepL.Utilities;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.ViewModels.ContextualPopup.Display;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.MiniDeepL.Statistics;
using DeepL.ViewModels.Preferences.Display;
using MrMeeseeks.ResXToViewModelGenerator;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;

namespace DeepL.ViewModels.MiniDeepL;

public interface IMiniDeepLViewModel : INotifyPropertyChanged
{
    ICurrentTextsViewModel CurrentTextsViewModel { get; }

    IObservable<Unit> ObserveClose { get; }
    IObservable<Unit> ObserveFocus { get; }
    ContextualPopupRequest Request { get; }
    int WindowTop { get; set; }
    int WindowLeft { get; set; }
    int WindowWidth { get; set; }
    int WindowHeight { get; set; }
    int WindowMinWidth { get; set; }
    int WindowMinHeight { get; set; }
    IMiniDeepLPageViewModel? SelectedPage { get; }

    ICommand CloseCommand { get; }
    ICommand CloseByShortcutCommand { get; }

    ICommand CloseByLostFocusCommand { get; }
    ICommand SelectPageCommand { get; }
    ICommand ShowSettingsCommand { get; }
    void SetPossiblePages(IList<IMiniDeepLPageViewModel> pageViewModels);
    bool SwitchPage(ContextualPopupPageIdentifier pageIdentifier);
    void OnWindowOpen();
    void CloseWindow();
    void FocusWindow();
    void ResetMinimumWindowSize();
}

/// <summary>
/// Why a window was closed; each statistics sender maps these values onto its own close types.
/// </summary>
public enum MiniDeepLCloseReason
{
    Unspecified,
    WindowLostFocus,
    UserPressedCloseShortcut,

    UserPressedXButton,

    SettingsOpened,
}

internal sealed class MiniDeepLViewModel
    : ViewModelBase,
    IMiniDeepLViewModel,
    IDisposable,
    IScopeInstance
{
    /// <summary>
    /// The window starts at this minimum size, and ResetMinimumWindowSize restores it.
    /// </summary>
    private const int defaultMinWidth = 520;

    private const int defaultMinHeight = 320;

    /// <summary>
    /// Close and focus requests reach the view through these subjects, which are disposed with
    /// compositeDisposable.
    /// </summary>
    private readonly Subject<Unit> closeSubject = new();
    private readonly Subject<Unit> focusSubject = new();
    private readonly CompositeDisposable compositeDisposable = [];

    /// <summary>
    /// Keyed by identifier, so a later page with the same identifier replaces an earlier one.
    /// </summary>
    private readonly IDictionary<ContextualPopupPageIdentifier, IMiniDeepLPageViewModel> pageViewModelDict
        = new Dictionary<ContextualPopupPageIdentifier, IMiniDeepLPageViewModel>();

    private readonly IMiniDeepLLogger miniDeepLLogger;
    private int windowTop;
    private int windowLeft;
    private int windowMinWidth = defaultMinWidth;
    private int windowMinHeight = defaultMinHeight;
    private int windowWidth = defaultMinWidth;
    private int windowHeight = defaultMinHeight;

    private IMiniDeepLPageViewModel? selectedPage;
    private readonly IMiniDeepLStatisticsSender statisticsSender;

    public MiniDeepLViewModel(
        ContextualPopupRequest request,
        ICurrentTextsViewModel currentTextsViewModel,
        IDisplayPreferencesView displayPreferencesView,
        IMiniDeepLLogger miniDeepLLogger,
        IMiniDeepLStatisticsSenderFactory statisticsSenderFactory)
    {
        CurrentTextsViewModel = currentTextsViewModel;
        this.miniDeepLLogger = miniDeepLLogger;
        Request = request;
        // The sender depends on the request, so an onboarding window reports onboarding
        // statistics.
        statisticsSender = statisticsSenderFactory.Create(request);

        // Disposed together in Dispose. CloseWindow and FocusWindow check IsDisposed before
        // emitting.
        closeSubject.DisposeLaterBy(compositeDisposable);
        focusSubject.DisposeLaterBy(compositeDisposable);

        CloseCommand = new SimpleCommand(() => CloseWindow(MiniDeepLCloseReason.UserPressedXButton));

        CloseByShortcutCommand = new SimpleCommand(() => CloseWindow(MiniDeepLCloseReason.UserPressedCloseShortcut));

        CloseByLostFocusCommand = new SimpleCommand(() => CloseWindow(MiniDeepLCloseReason.WindowLostFocus));

        // The switch statistic goes out only when SwitchPage succeeds, and that includes picking
        // the page already shown.
        SelectPageCommand = new SimpleCommand<ContextualPopupPageIdentifier>(pageIdentifier =>
        {
            if (SwitchPage(pageIdentifier))
            {
                statisticsSender.SendStatistic(
                    MiniDeepLWindowStatistic.Action.SwitchPage,
                    pageIdentifier: SelectedPage?.Identifier ?? ContextualPopupPageIdentifier.Unspecified
                );
            }
        });

        // Closing first records SettingsOpened as the reason. The can-execute check disables the
        // command in onboarding windows.
        ShowSettingsCommand = new SimpleCommand(
            () =>
            {
                CloseWindow(MiniDeepLCloseReason.SettingsOpened);
                displayPreferencesView.Show(ShowPreferencePage.General);
            },
            () => Request.OpenType != ContextualPopupOpenType.Onboarding);

        this.miniDeepLLogger.Info("Mini deepl created");

        // Missing coordinates fall back to 0.
        WindowLeft = request.X.GetValueOrDefault();
        WindowTop = request.Y.GetValueOrDefault();
    }

    public ICurrentTextsViewModel CurrentTextsViewModel { get; }

    public IObservable<Unit> ObserveClose => closeSubject.AsObservable();

    public IObservable<Unit> ObserveFocus => focusSubject.AsObservable();

    public ContextualPopupRequest Request { get; }

    internal IEnumerable<IMiniDeepLPageViewModel> PageViewModels => pageViewModelDict.Values;

    public int WindowTop { get => windowTop; set => SetAndRaisePropertyChanged(ref windowTop, value); }

    public int WindowLeft { get => windowLeft; set => SetAndRaisePropertyChanged(ref windowLeft, value); }

    public int WindowMinWidth
    {
        get => windowMinWidth;
        set
        {
            // When the minimum changes, the width follows it if the width is below the new minimum
            // or still sits exactly at the old one. For example, with width 520, raising the
            // minimum from 520 to 600 makes the width 600, and lowering it back makes it 520
            // again. A user-widened width of 700 stays when the minimum rises to 600.
            var oldMinWidth = windowMinWidth;
            if (SetAndRaisePropertyChanged(ref windowMinWidth, value))
            {
                if (WindowWidth < windowMinWidth
                    || WindowWidth == oldMinWidth)
                {
                    WindowWidth = windowMinWidth;
                }
            }
        }
    }

    public int WindowMinHeight
    {
        get => windowMinHeight;
        set
        {
            // Same rule as for the width: the height follows the minimum when it is below the new
            // value or equal to the old one.
            var oldMinHeight = windowMinHeight;
            if (SetAndRaisePropertyChanged(ref windowMinHeight, value))
            {
                if (WindowHeight < windowMinHeight
                    || WindowHeight == oldMinHeight)
                {
                    WindowHeight = windowMinHeight;
                }
            }
        }
    }

    public int WindowWidth
    {
        get => windowWidth;
        set => SetAndRaisePropertyChanged(ref windowWidth, value);
    }

    public int WindowHeight
    {
        get => windowHeight;
        set => SetAndRaisePropertyChanged(ref windowHeight, value);
    }

    public IMiniDeepLPageViewModel? SelectedPage
    {
        get => selectedPage;
        // Private setter, so only SwitchPage and Dispose change the selection.
        private set => SetAndRaisePropertyChanged(ref selectedPage, value);
    }

    public ICommand CloseCommand { get; }

    public ICommand CloseByShortcutCommand { get; }

    public ICommand CloseByLostFocusCommand { get; }

    public ICommand SelectPageCommand { get; }

    public ICommand ShowSettingsCommand { get; }

    public void SetPossiblePages(IList<IMiniDeepLPageViewModel> pageViewModels)
    {
        // Previous pages are dropped. Invisible pages are never registered, so they can never be
        // selected or signaled.
        pageViewModelDict.Clear();
        foreach (var viewModel in pageViewModels.Where(viewModel => viewModel.IsVisible))
        {
            // Each page starts deselected; a page that was selected gets OnDeselect here.
            viewModel.IsSelected = false;
            pageViewModelDict[viewModel.Identifier] = viewModel;
        }

        // OnInit runs before any page is selected, so pages receive the request before their
        // OnSelect.
        SignalAllPageViewModels(pagewViewModel => pagewViewModel.OnInit(Request));

        SwitchToRequestedPage();
    }

    private void SwitchToRequestedPage()
    {
        // If the requested page is Unspecified, missing, disabled or hidden, the first registered
        // page in dictionary order that accepts the switch is chosen. If no page accepts, nothing
        // is selected.
        if (SwitchPage(Request.Page))
        {
            return;
        }

        foreach (var pageIdentifier in pageViewModelDict.Keys)
        {
            if (SwitchPage(pageIdentifier))
            {
                break;
            }
        }
    }

    public bool SwitchPage(ContextualPopupPageIdentifier pageIdentifier)
    {
        // Unspecified is never a valid target.
        if (pageIdentifier == ContextualPopupPageIdentifier.Unspecified)
        {
            return false;
        }

        // Choosing the current page counts as success without raising any hooks.
        if (selectedPage != null
            && pageIdentifier == selectedPage.Identifier)
        {
            return true;
        }

        var newPageViewModel = DeterminePageViewModel(pageIdentifier);

        // The pattern fails for a missing (null) page as well as for one that is disabled or
        // hidden.
        if (newPageViewModel is not { IsEnabled: true, IsVisible: true })
        {
            return false;
        }

        // The old page is deselected before the new one is selected, so OnDeselect runs before
        // OnSelect.
        if (selectedPage != null)
        {
            selectedPage.IsSelected = false;
        }

        newPageViewModel.IsSelected = true;
        SelectedPage = newPageViewModel;

        miniDeepLLogger.Info($"Switched to page {newPageViewModel.Identifier}");
        return true;
    }

    public void OnWindowOpen()
    {
        // Reports whichever page is selected at this moment, so SetPossiblePages should have run
        // first or the page is sent as Unspecified.
        statisticsSender.SendStatistic(
            MiniDeepLWindowStatistic.Action.Open,
            openReason: Request.OpenType,
            pageIdentifier: SelectedPage?.Identifier ?? ContextualPopupPageIdentifier.Unspecified
        );
        SignalAllPageViewModels(pageViewModel => pageViewModel.OnWindowOpen());
    }

    private IMiniDeepLPageViewModel? DeterminePageViewModel(ContextualPopupPageIdentifier identifier)
    {
        return !pageViewModelDict.TryGetValue(identifier, out var pageViewModel) ? null : pageViewModel;
    }

    private void SendCloseStatistic(MiniDeepLCloseReason closeReason)
    {
        statisticsSender.SendStatistic(
            MiniDeepLWindowStatistic.Action.Close,
            closeReason: closeReason,
            pageIdentifier: SelectedPage?.Identifier ?? ContextualPopupPageIdentifier.Unspecified
        );
    }

    /// <summary>
    /// The statistic is sent before the pages are notified of the close.
    /// </summary>
    private void CloseWindow(MiniDeepLCloseReason closeReason)
    {
        SendCloseStatistic(closeReason);
        CloseWindow();
    }

    public void CloseWindow()
    {
        // Pages hear about the close before subscribers to ObserveClose do.
        SignalAllPageViewModels(pageViewModel => pageViewModel.OnWindowClose());
        miniDeepLLogger.Info("received request to close mini deepl");
        // After Dispose the subject is disposed and the pages are cleared, so a late close only
        // logs.
        if (!closeSubject.IsDisposed)
        {
            closeSubject.OnNextUnit();
        }

        miniDeepLLogger.Info("Closed mini deepl");
    }

    private void SignalAllPageViewModels(Action<IMiniDeepLPageViewModel> signalAction)
    {
        // Disabled or hidden pages are skipped.
        foreach (var pageViewModel in pageViewModelDict.Values
            .Where(pageViewModel => pageViewModel.IsEnabled)
            .Where(pageViewModel => pageViewModel.IsVisible))
        {
            // A failing page is logged and does not stop the remaining pages from being signaled.
            try
            {
                signalAction(pageViewModel);
            }
            catch (Exception e)
            {
                miniDeepLLogger.Error("Could not execute mini deepl page viewmodel action: {Exception}", e);
            }
        }
    }

    public void FocusWindow()
    {
        // Ignored after Dispose.
        if (!focusSubject.IsDisposed)
        {
            focusSubject.OnNextUnit();
        }
    }

    public void ResetMinimumWindowSize()
    {
        // Going through the setters lets the width and height follow back down when they still
        // match the previous minimum.
        WindowMinWidth = defaultMinWidth;
        WindowMinHeight = defaultMinHeight;
    }

    public void Dispose()
    {
        // Disposes both subjects, and pages are only forgotten, not disposed by this class.
        compositeDisposable.Dispose();
        pageViewModelDict.Clear();
        // Set through the property, so bindings get a change notification to null.
        SelectedPage = null;
    }
}
