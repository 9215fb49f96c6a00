/*
 * Code-behind for the inactive-subscription dialog that wires the view model to window events.
 * Once the window has loaded, it closes on the view model's first close signal and reports its
 * opening through SendOpenedStatisic. Escape runs CancelCommand and Enter runs ContinueCommand,
 * each at most once.
 */
using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Input;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Oidc;
using DeepL.Views.Helper;

namespace DeepL.Views.Oidc;

/// <summary>
/// Interaction logic for InactiveSubscriptionView.xaml
/// </summary>
public partial class InactiveSubscriptionView
{
    public InactiveSubscriptionView(IInactiveSubscriptionViewModel viewModel, ICurrentActiveWindow currentActiveWindow, IHaveMainScheduler haveMainScheduler)
    {
        // This owner is provisional, because DisplayInactiveSubscriptionView sets Owner again
        // before showing the dialog.
        Owner = currentActiveWindow.GetCurrentActiveWindow();

        InitializeComponent();
        DataContext = viewModel;

        Observable.FromEventPattern<RoutedEventArgs>(this, "Loaded").Take(1).Subscribe(_ =>
        {
            // Close is marshalled onto the main scheduler, and any exception from closing is
            // swallowed.
            viewModel.ObserveCloseSignals.Take(1).ObserveOn(haveMainScheduler.MainScheduler).Subscribe(
                _ => { try { Close(); } catch (Exception) { /* ignored */ } });

            viewModel.SendOpenedStatisic();
        });

        // Handle keyboard input
        Observable.FromEventPattern<KeyEventArgs>(this, "KeyDown").Where(e => e.EventArgs.Key == Key.Escape).Take(1).Subscribe(
            _ => viewModel.CancelCommand.Execute(null)
        );
        Observable.FromEventPattern<KeyEventArgs>(this, "KeyDown").Where(e => e.EventArgs.Key == Key.Enter).Take(1).Subscribe(
            _ => viewModel.ContinueCommand.Execute(null)
        );
    }
}
