using System.ComponentModel;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.MainWindow;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.MainWindow.Titlebar;
using DeepL.Views.MainWindow.Titlebar;
using DeepL.Views.Notifications;

namespace DeepL.Views.MainWindow;

/// <summary>
/// The main window: title bar (burger menu, account bar, user badge), the Translator, Image, Document, Write and History
/// tabs, the About page (shown instead of the tabs while the state's SelectedOverlay is About, with a close button), the
/// custom environment's colour bar, and the notifications below the content. It follows the main window state view model and the display/minimize/hide requests;
/// dropped files go to the file drop acceptor, F11 opens the hidden menu. Closing asks the close behaviour; the window
/// is only hidden unless the app shuts down. The tab views are passed in by the container.
/// </summary>
internal sealed class MainWindow : Window
{
    private readonly CompositeDisposable disposables = new();
    private readonly IMainWindowViewModel mainWindowViewModel;
    private readonly IMainWindowStateViewModel state;
    private readonly ICloseApplicationBehaviour closeApplicationBehaviour;
    private readonly TabControl tabs = new();
    private readonly Dictionary<MainWindowTab, TabItem> tabItems = new();

    /// <summary>
    /// Wires the window to the state view model and the request streams; every subscription is kept
    /// in the disposables, which are only disposed when the app really shuts down.
    /// </summary>
    public MainWindow(
        IMainWindowViewModel mainWindowViewModel,
        IMainWindowStateViewModel mainWindowStateViewModel,
        IMainWindowTitleViewModel mainWindowTitleViewModel,
        IObserveMainWindowRequests observeMainWindowRequests,
        IMainWindowHiddenMenuViewModel mainWindowHiddenMenuViewModel,
        ICloseApplicationBehaviour closeApplicationBehaviour,
        IAccountBarViewModel accountBarViewModel,
        BurgerMenuContext burgerMenuContext,
        UserBadgeMenuContext userBadgeMenuContext,
        NotificationPresenter notificationPresenter,
        IHaveMainScheduler haveMainScheduler,
        UIElement translatorView,
        UIElement imageTranslationView,
        UIElement docTransView,
        UIElement writeView,
        UIElement historyView,
        UIElement aboutView)
    {
        this.mainWindowViewModel = mainWindowViewModel;
        state = mainWindowStateViewModel;
        this.closeApplicationBehaviour = closeApplicationBehaviour;
        DataContext = mainWindowViewModel;

        SetBinding(TitleProperty, new Binding(nameof(IMainWindowTitleViewModel.Title)) { Source = mainWindowTitleViewModel });
        // Set once from the state; unlike size and position, it is not bound.
        MinWidth = state.MinWindowWidth;
        // Two-way, so moving or resizing the window writes back into the state, and state changes
        // move the window.
        Bind(WidthProperty, nameof(IMainWindowStateViewModel.Width));
        Bind(HeightProperty, nameof(IMainWindowStateViewModel.Height));
        Bind(LeftProperty, nameof(IMainWindowStateViewModel.Left));
        Bind(TopProperty, nameof(IMainWindowStateViewModel.Top));
        // Only the initial value; later changes come through the WindowState subscription below.
        WindowState = ToWindowState(state.WindowState);

        AddTab(MainWindowTab.Translator, nameof(IMainWindowViewModel.TranslatorTabTitle), nameof(IMainWindowStateViewModel.IsTextTranslationTabAvailable), translatorView);
        AddTab(MainWindowTab.ImageTranslator, nameof(IMainWindowViewModel.ImageTranslatorTabTitle), nameof(IMainWindowStateViewModel.IsImageTranslationTabAvailable), imageTranslationView);
        AddTab(MainWindowTab.DocTrans, nameof(IMainWindowViewModel.DocumentTranslatorTabTitle), nameof(IMainWindowStateViewModel.IsDocumentTranslationTabAvailable), docTransView);
        AddTab(MainWindowTab.Write, nameof(IMainWindowViewModel.WriteTabTitle), nameof(IMainWindowStateViewModel.IsWriteTabAvailable), writeView);
        AddTab(MainWindowTab.History, nameof(IMainWindowViewModel.HistoryTabTitle), null, historyView);
        // Set before the SelectionChanged handler is attached, so the initial selection publishes
        // no tab-switch statistic.
        tabs.SelectedItem = tabItems.GetValueOrDefault(state.SelectedTab);
        tabs.SelectionChanged += (_, e) =>
        {
            // SelectionChanged bubbles up from any selector inside the tab views, so only the
            // TabControl's own changes count. A change that came from the state already equals
            // SelectedTab and is not published again.
            if (e.OriginalSource == tabs && tabs.SelectedItem is TabItem { Tag: MainWindowTab tab } && tab != state.SelectedTab)
            {
                state.PublishTabSwitchAsStatistic(tab);
                state.SelectedTab = tab;
            }
        };

        var notifications = new ContentControl { Content = notificationPresenter };
        DockPanel.SetDock(notifications, Dock.Bottom);
        var closeAbout = new Button
        {
            Content = burgerMenuContext.CurrentTextsViewModel.CurrentTexts.notification_close,
            Command = new SimpleCommand(() => state.SelectedOverlay = MainWindowOverlay.None),
            HorizontalAlignment = HorizontalAlignment.Right,
        };
        DockPanel.SetDock(closeAbout, Dock.Top);
        // The opaque background hides the tabs underneath; the overlay is added to the same grid
        // cell after the tabs, so it is drawn on top.
        var overlay = new DockPanel { Background = SystemColors.WindowBrush };
        overlay.Children.Add(closeAbout);
        overlay.Children.Add(aboutView);
        overlay.SetBinding(VisibilityProperty, new Binding(nameof(IMainWindowStateViewModel.IsOverlayShown)) { Source = state, Converter = new BooleanToVisibilityConverter() });
        var content = new Grid();
        content.Children.Add(tabs);
        content.Children.Add(overlay);
        // A DockPanel fills its remaining space with the last child, so the content must be added
        // after the bars docked to the top and the bottom.
        var root = new DockPanel();
        var environmentBar = new Border { Height = 4 };
        environmentBar.SetBinding(Border.BackgroundProperty, new Binding(nameof(IMainWindowViewModel.CustomEnvironmentIndicationColor)));
        environmentBar.SetBinding(VisibilityProperty, new Binding(nameof(IMainWindowViewModel.ShowCustomEnvironmentIndication)) { Converter = new BooleanToVisibilityConverter() });
        DockPanel.SetDock(environmentBar, Dock.Top);
        root.Children.Add(environmentBar);
        var titleBar = TitleBar.Create(burgerMenuContext, accountBarViewModel, userBadgeMenuContext, mainWindowViewModel, state);
        DockPanel.SetDock(titleBar, Dock.Top);
        root.Children.Add(titleBar);
        root.Children.Add(notifications);
        root.Children.Add(content);
        Content = root;

        AllowDrop = true;
        DragOver += OnDragOver;
        Drop += OnDrop;
        InputBindings.Add(new KeyBinding(new SimpleCommand(mainWindowHiddenMenuViewModel.OpenHiddenMenu), Key.F11, ModifierKeys.None));

        // These handlers mirror the window's own state into the view model; nothing reads them
        // back here.
        Activated += (_, _) => state.IsActive = true;
        Deactivated += (_, _) => state.IsActive = false;
        IsKeyboardFocusWithinChanged += (_, e) => state.IsFocused = (bool)e.NewValue;
        IsVisibleChanged += (_, e) => state.IsVisible = (bool)e.NewValue;
        // This write comes back through the WindowState subscription, but setting the same value
        // again raises no StateChanged, so the round trip stops.
        StateChanged += (_, _) => state.WindowState = ToWindowStateViewModel(WindowState);
        PreviewMouseDown += (_, _) => mainWindowViewModel.SignalActivity();

        // ObserveOn the main scheduler because the window's properties may only be set on its own
        // thread.
        state.ObserveProperty(nameof(IMainWindowStateViewModel.WindowState))
             .ObserveOn(haveMainScheduler.MainScheduler)
             .Subscribe(_ => WindowState = ToWindowState(state.WindowState))
             .DisposeLaterBy(disposables);
        // The web tabs host the browser in a native window that nothing can be drawn over: an overlay collapses the tabs.
        state.ObserveProperty(nameof(IMainWindowStateViewModel.IsTabContentsVisible), nameof(IMainWindowStateViewModel.IsOverlayShown))
             .StartWith(string.Empty)
             .ObserveOn(haveMainScheduler.MainScheduler)
             .Subscribe(_ => tabs.Visibility = state.IsTabContentsVisible && !state.IsOverlayShown ? Visibility.Visible : Visibility.Collapsed)
             .DisposeLaterBy(disposables);
        state.ObserveProperty(nameof(IMainWindowStateViewModel.SelectedTab))
             .ObserveOn(haveMainScheduler.MainScheduler)
             .Subscribe(_ => tabs.SelectedItem = tabItems.GetValueOrDefault(state.SelectedTab))
             .DisposeLaterBy(disposables);
        // StartWith applies the current IsBlocked value at once instead of waiting for its first
        // change.
        state.ObserveProperty(nameof(IMainWindowStateViewModel.IsBlocked))
             .StartWith(string.Empty)
             .ObserveOn(haveMainScheduler.MainScheduler)
             .Subscribe(_ => IsEnabled = !state.IsBlocked)
             .DisposeLaterBy(disposables);
        state.ObserveWindowRestore
             .ObserveOn(haveMainScheduler.MainScheduler)
             .Subscribe(_ => WindowState = WindowState.Normal)
             .DisposeLaterBy(disposables);

        observeMainWindowRequests.ObserveDisplayMainWindowRequest
                                 .ObserveOn(haveMainScheduler.MainScheduler)
                                 .Subscribe(DisplayPage)
                                 .DisposeLaterBy(disposables);
        observeMainWindowRequests.ObserveMainWindowPageSwitchRequest
                                 .ObserveOn(haveMainScheduler.MainScheduler)
                                 .Subscribe(SwitchPage)
                                 .DisposeLaterBy(disposables);
        observeMainWindowRequests.ObserveMinimizeMainWindowRequest
                                 .ObserveOn(haveMainScheduler.MainScheduler)
                                 .Subscribe(_ => WindowState = WindowState.Minimized)
                                 .DisposeLaterBy(disposables);
        observeMainWindowRequests.ObserveHideMainWindowRequest
                                 .ObserveOn(haveMainScheduler.MainScheduler)
                                 .Subscribe(_ => Hide())
                                 .DisposeLaterBy(disposables);
        // The close behaviour reports here when the user chose to close; the window is hidden, not
        // closed.
        closeApplicationBehaviour.ObserveWindowClose
                                 .ObserveOn(haveMainScheduler.MainScheduler)
                                 .Subscribe(_ => HideOnClose())
                                 .DisposeLaterBy(disposables);
    }

    /// <summary>
    /// The window is only really closed while the app shuts down. Otherwise closing is cancelled so
    /// the window survives and can be shown again, and the close behaviour decides what happens.
    /// </summary>
    protected override void OnClosing(CancelEventArgs e)
    {
        // Runs the Closing handlers before deciding.
        base.OnClosing(e);
        if (Application.Current is App { IsShuttingDownApplication: true })
        {
            mainWindowViewModel.WindowClosed.Execute(null);
            disposables.Dispose();
            return;
        }

        // Without this, the window would be destroyed and could not be shown again.
        e.Cancel = true;
        closeApplicationBehaviour.ShowClose();
    }

    private void HideOnClose()
    {
        mainWindowViewModel.WindowClosed.Execute(null);
        mainWindowViewModel.PublishClosedStatistic();
        Hide();
    }

    /// <summary>
    /// Show comes first because a hidden window cannot be restored. Activate comes last, so the
    /// window is brought to the front with the requested page already selected.
    /// </summary>
    private void DisplayPage(MainWindowPage page)
    {
        Show();
        if (WindowState == WindowState.Minimized)
        {
            WindowState = WindowState.Normal;
        }

        SwitchPage(page);
        Activate();
    }

    /// <summary>
    /// Pages without a tab, such as About, map to null and only affect the overlay.
    /// </summary>
    private void SwitchPage(MainWindowPage page)
    {
        MainWindowTab? tab = page switch
        {
            MainWindowPage.Translator => MainWindowTab.Translator,
            MainWindowPage.Write or MainWindowPage.WriteTranslated => MainWindowTab.Write,
            MainWindowPage.DocTrans => MainWindowTab.DocTrans,
            MainWindowPage.ImageTranslation => MainWindowTab.ImageTranslator,
            MainWindowPage.TranslationHistory => MainWindowTab.History,
            _ => null,
        };
        // The About overlay is set by the burger menu's request; any other page closes it.
        if (page != MainWindowPage.About)
        {
            state.SelectedOverlay = MainWindowOverlay.None;
        }

        // Setting the state lets the SelectedTab subscription select the item. When the tab is
        // already selected in the state, no change is raised, so the item is selected directly to
        // keep the control in line.
        if (tab is { } selected && selected != state.SelectedTab)
        {
            state.SelectedTab = selected;
        }
        else if (tab is { } current)
        {
            tabs.SelectedItem = tabItems.GetValueOrDefault(current);
        }
    }

    /// <summary>
    /// The Tag is what SelectionChanged reads back. With a null availability property, the tab is
    /// always visible, as for History.
    /// </summary>
    private void AddTab(MainWindowTab tab, string titleProperty, string? availabilityProperty, UIElement view)
    {
        var item = new TabItem { Tag = tab, Content = view };
        item.SetBinding(HeaderedContentControl.HeaderProperty, new Binding(titleProperty) { Source = mainWindowViewModel });
        if (availabilityProperty is not null)
        {
            item.SetBinding(VisibilityProperty, new Binding(availabilityProperty) { Source = state, Converter = new BooleanToVisibilityConverter() });
        }

        tabItems[tab] = item;
        tabs.Items.Add(item);
    }

    private void Bind(DependencyProperty property, string stateProperty) =>
        SetBinding(property, new Binding(stateProperty) { Source = state, Mode = BindingMode.TwoWay });

    /// <summary>
    /// Handled keeps the chosen effect. Without any file the acceptor takes, the drop is refused.
    /// </summary>
    private void OnDragOver(object sender, DragEventArgs e)
    {
        e.Effects = DroppedFiles(e).Any() ? DragDropEffects.Copy : DragDropEffects.None;
        e.Handled = true;
    }

    /// <summary>
    /// An empty selection is not passed on.
    /// </summary>
    private void OnDrop(object sender, DragEventArgs e)
    {
        var files = DroppedFiles(e).ToList();
        if (files.Count > 0)
        {
            mainWindowViewModel.FileDropAcceptor.AcceptDrop(files);
        }
    }

    /// <summary>
    /// Data that is not a file list, such as dragged text, yields no files.
    /// </summary>
    private IEnumerable<string> DroppedFiles(DragEventArgs e) =>
        e.Data.GetData(DataFormats.FileDrop) is string[] files
            ? mainWindowViewModel.FileDropAcceptor.SelectFilesToAccept(files)
            : [];

    /// <summary>
    /// Any other value maps to Normal.
    /// </summary>
    private static WindowState ToWindowState(WindowStateViewModel windowState) => windowState switch
    {
        WindowStateViewModel.Minimized => WindowState.Minimized,
        WindowStateViewModel.Maximized => WindowState.Maximized,
        _ => WindowState.Normal,
    };

    private static WindowStateViewModel ToWindowStateViewModel(WindowState windowState) => windowState switch
    {
        WindowState.Minimized => WindowStateViewModel.Minimized,
        WindowState.Maximized => WindowStateViewModel.Maximized,
        _ => WindowStateViewModel.Normal,
    };
}
