/*
 * Screen capture page view that is bound to its view model and closes its host window when the
 * view model first signals close.
 */
using System;
using System.Reactive.Linq;
using System.Windows.Controls;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.FeaturesModal;
using DeepL.Views.Helper;
using IScreenCapturePageViewModel = DeepL.ViewModels.FeaturesModal.IScreenCapturePageViewModel;

namespace DeepL.Views.FeaturesModal;

public partial class ScreenCapturePage : UserControl
{

    
    public ScreenCapturePage(IScreenCapturePageViewModel screenCapturePageViewModel,
        IHaveMainScheduler haveMainScheduler)
    {
        this.InitializeComponent();
        this.DataContext = screenCapturePageViewModel;

        // Only the first close signal is handled, and it is moved to the main scheduler before the
        // window is touched. GetWindow returns null when the control is not hosted, and then
        // nothing is closed.
        screenCapturePageViewModel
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
