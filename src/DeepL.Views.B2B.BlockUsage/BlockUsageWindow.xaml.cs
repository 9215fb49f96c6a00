/*
 * Code-behind for a window that binds to the block-usage window view model and closes itself once
 * that view model emits a close signal.
 */
using System;
using System.Windows;
using DeepL.ViewModels.B2B.BlockUsage;
using DeepL.Utilities.Scheduling;
using System.Reactive.Linq;

namespace DeepL.Views.B2B.BlockUsage;

public partial class BlockUsageWindow : Window
{
    public BlockUsageWindow(
        IBlockUsageWindowViewModel blockUsageWindowViewModel,
        IHaveMainScheduler haveMainScheduler)
    {
        this.InitializeComponent();
        DataContext = blockUsageWindowViewModel;
        
        // Only the first signal is taken, which also ends the subscription. Close is marshalled to
        // the main scheduler because a WPF window may only be closed on the thread that owns it.
        blockUsageWindowViewModel
            .ObserveCloseSignals
            .Take(1)
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(_ => this.Close());
    }
}
