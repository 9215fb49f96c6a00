/*
 * Hosts the QuickWrite tab of the mini window: it exposes the tab icon, automation id and view
 * model, turns key presses on the hosting window into copy, open-in-web and replace actions, and
 * shows or hides the nudge as the tab is shown or hidden. The key listener is attached once, on
 * the first Loaded event, because Window.GetWindow needs the page to sit in a window;
 * OnWindowClose disposes it.
 */
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DeepL.Utilities.Extensions;
using DeepL.ViewModels.MiniDeepL;
using DeepL.ViewModels.MiniDeepL.QuickWrite;
using DeepL.Views.Icons;
using DeepL.Views.MiniDeepL.QuickWrite.Nudge;
using Key = System.Windows.Input.Key;
using Keyboard = System.Windows.Input.Keyboard;

namespace DeepL.Views.MiniDeepL.QuickWrite;

/// <summary>
///     Interaction logic for QuickWriteMiniDeepLPage.xaml
/// </summary>
public partial class QuickWriteMiniDeepLPage : IMiniDeepLPage
{
    /// <summary>
    /// Holds the window KeyDown subscription until OnWindowClose disposes it.
    /// </summary>
    private readonly CompositeDisposable compositeDisposable = new();
    private readonly DisplayQuickWriteNudge displayQuickWriteNudge;

    private readonly IQuickWriteMiniDeepLPageViewModel quickWriteViewModel;

    /// <summary>
    ///     Initializes a new instance of the <see cref="QuickWriteMiniDeepLPage" /> class.
    /// </summary>
    public QuickWriteMiniDeepLPage(IQuickWriteMiniDeepLPageViewModel viewModel,
                                   DisplayQuickWriteNudge displayQuickWriteNudge)
    {
        ViewModel = viewModel;
        this.displayQuickWriteNudge = displayQuickWriteNudge;
        // Kept as the QuickWrite interface, while ViewModel exposes only the general page
        // interface.
        quickWriteViewModel = viewModel;
        DataContext = viewModel;

        Observable.FromEventPattern<RoutedEventArgs>(this, nameof(Loaded))
            .Take(1)
            .Subscribe(_ =>
            {
                // If no window is found at first load, no shortcuts are wired, and Take(1) means
                // there is no later retry.
                if (Window.GetWindow(this) is { } window)
                {
                    // Listening on the window rather than the page catches key presses bubbling up
                    // from any focused element inside it.
                    Observable.FromEventPattern<KeyEventArgs>(window, nameof(KeyDown))
                          .Subscribe(HandleKeyDownEvent)
                          .DisposeLaterBy(compositeDisposable);
                }
            });

        InitializeComponent();
    }

    public FrameworkElement TabIcon { get; } = new ProductWrite();

    public string AutomationId => "MiniDeepLWindow_QuickWriteTab";

    public IMiniDeepLPageViewModel ViewModel { get; }

    public void OnWindowClose()
    {
        compositeDisposable.Dispose();
    }

    public void OnShow()
    {
        // The view model is notified before Show, and Show itself schedules the window onto the
        // main scheduler, so the nudge appears asynchronously.
        if (quickWriteViewModel.ShowNudge)
        {
            if (Window.GetWindow(this) is { } window)
            {
                quickWriteViewModel.OnNudgeShown();
                displayQuickWriteNudge.Show(window);
            }
        }
    }

    public void OnHide()
    {
        // Does nothing if no nudge has been created.
        displayQuickWriteNudge.Hide();
    }

    private void HandleKeyDownEvent(EventPattern<KeyEventArgs> e)
    {
        switch (e.EventArgs.Key)
        {
            case Key.C:
                // Each shortcut requires its button to be enabled and style selection to be
                // hidden; either Ctrl key counts. The async call is not awaited, so the handler
                // returns at once.
                if (CopyButton.IsEnabled && (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl)) &&
                    !quickWriteViewModel.IsStyleSelectionVisible)
                {
                    quickWriteViewModel.CopyViewModel.CopyToClipboardAsync(QuickWriteTrigger.KeyboardShortcut);
                }

                break;
            case Key.E:
                if (EditButton.IsEnabled && (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl)) &&
                    !quickWriteViewModel.IsStyleSelectionVisible)
                {
                    quickWriteViewModel.OpenInDeepLViewModel.OpenInWebAsync(QuickWriteTrigger.KeyboardShortcut);
                }

                break;
            case Key.R:
                if (ReplaceButton.IsEnabled && (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl)) &&
                    !quickWriteViewModel.IsStyleSelectionVisible)
                {
                    quickWriteViewModel.ReplaceViewModel.ReplaceSourceTextAsync(QuickWriteTrigger.KeyboardShortcut);
                }

                break;
            // Plain Enter, with no Ctrl check, replaces just as Ctrl+R does.
            case Key.Enter:
                if (ReplaceButton.IsEnabled && !quickWriteViewModel.IsStyleSelectionVisible)
                {
                    quickWriteViewModel.ReplaceViewModel.ReplaceSourceTextAsync(QuickWriteTrigger.KeyboardShortcut);
                }

                break;
        }
    }
}
