/*
 * Shows the close dialog modally and returns its answer. It builds a view model and view from
 * injected factories, sets the current active main window as owner when one exists, and reads the
 * view model's result after ShowDialog returns. A flag blocks nested showings.
 */
using System;
using System.Windows;
using DeepL.Utilities.DI;
using DeepL.ViewModels.Close;
using DeepL.Views.Helper;

namespace DeepL.Views.Close;

internal sealed class DisplayCloseDialog(
    Func<ICloseDialogViewModel> closeDialogViewModelFactory,
    Func<ICloseDialogViewModel, CloseDialogView> closeDialogViewFactory,
    ICurrentActiveWindow currentActiveWindow) : IDisplayCloseDialog, IContainerInstance
{
    private readonly Func<ICloseDialogViewModel> closeDialogViewModelFactory = closeDialogViewModelFactory;
    private readonly Func<ICloseDialogViewModel, CloseDialogView> closeDialogViewFactory = closeDialogViewFactory;
    private readonly ICurrentActiveWindow currentActiveWindow = currentActiveWindow;

    private bool isShowing = false;

    public CloseDialogResult Show()
    {
        // A call made while the dialog is already open returns Close with the checkbox unchecked,
        // and no second dialog opens.
        if (isShowing)
            return new CloseDialogResult(CloseDialogAnswer.Close, checkBoxIsChecked: false);

        try
        {
            isShowing = true;
            var closeDialogViewModel = closeDialogViewModelFactory();
            var closeDialogView = closeDialogViewFactory(closeDialogViewModel);
            closeDialogView.Owner = currentActiveWindow.GetCurrentActiveMainWindow();

            // Centres on the owner when one was found, otherwise on the screen.
            closeDialogView.WindowStartupLocation = closeDialogView.Owner is not null
                ? WindowStartupLocation.CenterOwner
                : WindowStartupLocation.CenterScreen;
            closeDialogView.ShowDialog();

            return closeDialogViewModel.Result;
        }
        finally
        {
            // Reset in finally so that an exception while building or showing the dialog does not
            // block later calls.
            isShowing = false;
        }
    }
}
