/*
 * Ties the mini window's lifetime to its view model through Rx subscriptions, all held in one
 * CompositeDisposable that the Closed handler disposes. The constructor builds the page context as
 * DataContext. On first render the window is placed, activated and announced to the pages. Close
 * requests come back from the view model, from Escape or from a loss of focus.
 */
using System;
using System.ComponentModel;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Windows;
using System.Windows.Input;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.MiniDeepL;
using DeepL.Views.Helper;
using DeepL.Views.Notifications;

namespace DeepL.Views.MiniDeepL;

public partial class MiniDeepLView
{
    private readonly IMiniDeepLViewModel miniDeepLViewModel;
    /// <summary>
    /// Set on Closing so that the delayed Deactivated handler does not fire a lost-focus close for
    /// a window that is already closing.
    /// </summary>
    private bool isClosing;
    private MiniDeepLViewContext? context;

    public MiniDeepLView(
        IMiniDeepLViewModel miniDeepLViewModel,
        Func<IMiniDeepLViewModel, MiniDeepLViewContext> contextFactory,
        IHaveBackgroundScheduler haveBackgroundScheduler,
        IHaveMainScheduler haveMainScheduler,
        ICurrentActiveWindow currentActiveWindow,
        NotificationPresenter notificationPresenter,
        IMouseHelper mouseHelper)
    {
        // Owns the context and every subscription; disposing it in the Closed handler also ends
        // that handler's own subscription.
        var disposable = new CompositeDisposable();

        context = contextFactory(miniDeepLViewModel)
            .DisposeLaterBy(disposable);
        DataContext = context;

        this.miniDeepLViewModel = miniDeepLViewModel;

        // Take(1) runs the open steps only on the first render.
        Observable.FromEventPattern(this, "ContentRendered")
            .Take(1)
            .Subscribe(_ =>
            {
                ScreenHelper.ShiftWindowOntoNativeScreen(this);
                ActivateWindow();
                this.miniDeepLViewModel.OnWindowOpen();
                context!.SignalAllPages(page => page.OnWindowOpen());
            })
            .DisposeLaterBy(disposable);
        Observable.FromEventPattern(this, "Closed")
            .Take(1)
            .Subscribe(_ =>
            {
                // Subscriptions and context are disposed first, then references are dropped so the
                // closed window keeps no page content, context or notification presenter.
                disposable.Dispose();
                PageContentPlaceholder.Content = null;
                DataContext = null;
                context = null;
                notificationPresenter.Cleanup();
                NotificationsPresenterPlaceholder.Content = null;
            })
            .DisposeLaterBy(disposable);
        // Waits 50 ms on the background scheduler before checking, on the main scheduler, which
        // window is active now; focus moving to a mini window or to an ISupressMiniDeepLClose
        // window does not close this one.
        Observable.FromEventPattern(this, "Deactivated")
            .Delay(TimeSpan.FromMilliseconds(50), haveBackgroundScheduler.BackgroundScheduler)
            .Where(_ => !isClosing)
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Where(_ =>
            {
                var activeWindow = currentActiveWindow.GetCurrentActiveWindow();
                return activeWindow is not MiniDeepLView &&
                       activeWindow is not ISupressMiniDeepLClose;
            })
            .Subscribe(_ => this.miniDeepLViewModel.CloseByLostFocusCommand.Execute(null))
            .DisposeLaterBy(disposable);
        Observable.FromEventPattern<CancelEventArgs>(this, "Closing")
            .Subscribe(_ => isClosing = true)
            .DisposeLaterBy(disposable);
        Observable.FromEventPattern<KeyEventArgs>(this, "KeyDown")
            .Subscribe(HandleKeyDownEvent)
            .DisposeLaterBy(disposable);
        this.miniDeepLViewModel.ObserveClose
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(_ => TryClose())
            .DisposeLaterBy(disposable);
        this.miniDeepLViewModel.ObserveFocus
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(_ => ActivateWindow())
            .DisposeLaterBy(disposable);
        // StartWith emits once at once, so the initial selection is shown without waiting for a
        // change; context? skips updates after Closed has cleared it.
        this.miniDeepLViewModel.ObserveProperty(nameof(IMiniDeepLViewModel.SelectedPage))
            .StartWith(nameof(IMiniDeepLViewModel.SelectedPage))
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(_ => context?.UpdatePageContent(PageContentPlaceholder, this.miniDeepLViewModel.SelectedPage))
            .DisposeLaterBy(disposable);
        
        InitializeComponent();
        // This window shows at most one notification at a time.
        notificationPresenter.MaxVisibleNotificationsCount = 1;
        NotificationsPresenterPlaceholder.Content = notificationPresenter;

        // When both stored coordinates are 0, the window is placed at the mouse position instead.
        if (miniDeepLViewModel is { WindowLeft: 0, WindowTop: 0 })
        {
            mouseHelper.MoveToMousePosition(this);
        }
    }

    private void ActivateWindow()
    {
        Activate();
        Focus();
    }

    /// <summary>
    /// Pages get OnWindowClose before Close is called; any exception from Close is swallowed.
    /// </summary>
    private void TryClose()
    {
        try
        {
            context?.SignalAllPages(page => page.OnWindowClose());
            Close();
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Escape goes to the view model's shortcut close command instead of closing the window
    /// directly.
    /// </summary>
    private void HandleKeyDownEvent(System.Reactive.EventPattern<KeyEventArgs> e)
    {
        if (e.EventArgs.Key == Key.Escape)
            miniDeepLViewModel.CloseByShortcutCommand.Execute(null);
    }

    private void MiniDeepLView_OnMouseDown(object sender, MouseButtonEventArgs e)
    {
        // Only a left-button press starts DragMove, which lets the user drag the window from its
        // content.
        if (e is not { ChangedButton: MouseButton.Left, ButtonState: MouseButtonState.Pressed }) return;

        DragMove();
    }
}
