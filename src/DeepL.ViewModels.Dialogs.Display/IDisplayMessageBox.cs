namespace DeepL.ViewModels.Dialogs.Display;

/// <summary>
/// One overload takes a list of buttons and the other exactly one button. Both return a
/// MessageBoxAnswer, whose zero value is Undefined.
/// </summary>
public interface IDisplayMessageBox
{
    /// <summary>
    ///     Shows a messagebox with an underlying overlay blocking interactions of things outside the box.
    /// </summary>
    /// <param name="caption">The title of the messagebox.</param>
    /// <param name="text">The message shown by the messagebox.</param>
    /// <param name="buttons">The button definitions shown by the messagebox. Please set a cancel button when applicable.</param>
    MessageBoxAnswer ShowDialog(string caption, string text, IReadOnlyList<MessageBoxButtonInfo> buttons);

    /// <summary>
    ///     Shows a messagebox with an underlying overlay blocking interactions of things outside the box.
    /// </summary>
    /// <param name="title">The title of the messagebox.</param>
    /// <param name="message">The message shown by the messagebox.</param>
    /// <param name="button">The button shown by the messagebox.</param>
    MessageBoxAnswer ShowDialog(string title, string message, MessageBoxButtonInfo button);
}
