/*
 * Shortcut page view that binds to its view model and closes its host window on the first close
 * signal.
 */
using System;
using System.Reactive.Linq;
using System.Windows.Controls;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.FeaturesModal;
using DeepL.Views.Helper;
namespace DeepL.Views.FeaturesModal;

public partial class ShortcutPage : UserControl
{
    public ShortcutPage(IShortcutPageViewModel shortcutPageViewModel, IHaveMainScheduler haveMainScheduler)
    {
        this.InitializeComponent();
        this.DataContext = shortcutPageViewModel;
        
        // The handler runs on the main scheduler, because window access needs that thread. Take(1)
        // stops the handler after one close, and a null window skips TryClose.
        shortcutPageViewModel
            .ObserveCloseSignal
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Take(1)
            .Subscribe(_ =>
            {
                var window = System.Windows.Window.GetWindow(this);
                window?.TryClose();
            });
    }
}
