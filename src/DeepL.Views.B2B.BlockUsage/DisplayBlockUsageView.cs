/*
 * Shows the block-usage window modally, with a fresh view model and window built by the factories
 * on each call and the current window as owner. IsShowing guards against re-entrant calls while
 * the ShowDialog modal loop is still running.
 */
using System;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Threading;
using DeepL.ViewModels.B2B.BlockUsage;
using DeepL.Utilities.DI;
using DeepL.Utilities.Scheduling;
using DeepL.Views.Helper;

namespace DeepL.Views.B2B.BlockUsage;

internal sealed class DisplayBlockUsageView(
    ICurrentActiveWindow currentActiveWindow,
    Func<IBlockUsageWindowViewModel> viewModelFactory,
    Func<IBlockUsageWindowViewModel, BlockUsageWindow> viewFactory)
    : IDisplayBlockUsageView, IContainerInstance
{
    public bool IsShowing { get; private set; }
    
    public void Show()
    {
        // A call made while the dialog is already open returns at once instead of stacking a
        // second window.
        if (IsShowing)
        {
            return;
        }

        try
        {
            IsShowing = true;
            
            var viewModel = viewModelFactory();
            var view = viewFactory(viewModel);
            view.Owner = currentActiveWindow.GetCurrentWindow();
            
            view.ShowDialog();
        }
        finally
        {
            // Reset in finally so that a throwing factory or dialog does not block every later
            // call.
            IsShowing = false;
        }
    }
}
