/*
 * Write page view that binds to its view model and closes its host window once that view model
 * emits a close signal.
 */
using System;
using System.Reactive.Linq;
using System.Windows.Controls;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.FeaturesModal;
using DeepL.Views.Helper;
namespace DeepL.Views.FeaturesModal;

public partial class WritePage : UserControl
{
    public WritePage(IHaveMainScheduler haveMainScheduler, IWritePageViewModel writePageViewModel)
    {
        InitializeComponent();
        this.DataContext = writePageViewModel;
        // Take(1) comes before ObserveOn here, so the first signal is selected on its source
        // thread and only the close runs on the main scheduler. This page calls Close directly,
        // and a null window skips it.
        writePageViewModel
            .ObserveCloseSignals
            .Take(1)
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(_ =>
            {
                var window = System.Windows.Window.GetWindow(this);
                window?.Close();
            });
    }
}
