/*
 * Builds a message box from view models: one button view model per button info, in the given
 * order, plus one for title and message. It shows the box modally over the current window and
 * reports which answer the view model holds once the box closes.
 */
using System.Windows;
using DeepL.Utilities.DI;
using DeepL.ViewModels.Dialogs;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.Views.Helper;

namespace DeepL.Views.Dialogs;

/// <summary>Shows a modal message box over the app's current window and returns the chosen answer.</summary>
internal sealed class DisplayMessageBox(
    Func<IMessageBoxViewModel, Window, MessageBoxView> messageBoxViewFactory,
    Func<Tuple<string, string>, IReadOnlyList<IMessageBoxButtonViewModel>, IMessageBoxViewModel> messageBoxViewModelFactory,
    Func<MessageBoxButtonInfo, IMessageBoxButtonViewModel> messageBoxButtonViewModelFactory,
    ICurrentActiveWindow currentActiveWindow) : IDisplayMessageBox, IContainerInstance
{
    public MessageBoxAnswer ShowDialog(string title, string message, IReadOnlyList<MessageBoxButtonInfo> buttons)
    {
        var buttonViewModels = buttons.Select(messageBoxButtonViewModelFactory).ToList();
        var viewModel = messageBoxViewModelFactory(Tuple.Create(title, message), buttonViewModels);
        var view = messageBoxViewFactory(viewModel, currentActiveWindow.GetCurrentWindow()!);
        // ShowDialog blocks until the box closes, so Answer is only read after the user has
        // chosen.
        view.ShowDialog();
        return viewModel.Answer;
    }

    /// <summary>
    /// The single-button overload wraps the button in a one-element list.
    /// </summary>
    public MessageBoxAnswer ShowDialog(string title, string message, MessageBoxButtonInfo button) =>
        ShowDialog(title, message, [button]);
}
