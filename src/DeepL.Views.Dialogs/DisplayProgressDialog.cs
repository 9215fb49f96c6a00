/*
 * Opens a non-modal progress dialog over the current window and hands it back, so the caller can
 * update the message or close it. The cancel variants differ only in what runs when the cancel
 * button is clicked.
 */
using System.Windows;
using DeepL.Utilities.DI;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.Views.Helper;

namespace DeepL.Views.Dialogs;

/// <summary>Shows a progress dialog over the app's current window; the caller closes it when the work is done.</summary>
internal sealed class DisplayProgressDialog(
    Func<Window, string, Action, bool, ProgressDialog> progressDialogFactory,
    ICurrentActiveWindow currentActiveWindow) : IDisplayProgressDialog, IContainerInstance
{
    /// <summary>
    /// Without a cancel button the callback is never called, so an empty action stands in.
    /// </summary>
    public IProgressDialog Show(string message) => Show(message, () => { }, isCancelable: false);

    public IProgressDialog Show(string message, Action cancelCallback) => Show(message, cancelCallback, isCancelable: true);

    /// <summary>
    /// Clicking cancel cancels this token source; the work has to watch the token to stop.
    /// </summary>
    public IProgressDialog Show(string message, CancellationTokenSource tokenSource) => Show(message, tokenSource.Cancel);

    private ProgressDialog Show(string message, Action cancelCallback, bool isCancelable)
    {
        var dialog = progressDialogFactory(currentActiveWindow.GetCurrentWindow()!, message, cancelCallback, isCancelable);
        // Show does not block, so the dialog stays open until the caller closes it or the user
        // cancels.
        dialog.Show();
        return dialog;
    }
}
