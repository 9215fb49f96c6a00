/*
 * Builds a small tool window in code: a wrapping message, an indeterminate progress bar and, if
 * the work can be cancelled, a cancel button. Message reads and writes the text block's text, so
 * the caller can change the text while the dialog is open.
 */
using System.Windows;
using System.Windows.Controls;
using DeepL.ViewModels.Dialogs.Display;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.Views.Dialogs;

/// <summary>A small window showing what is going on, with a cancel button when the work can be cancelled.</summary>
internal sealed class ProgressDialog : Window, IProgressDialog
{
    private readonly TextBlock messageTextBlock = new() { TextWrapping = TextWrapping.Wrap, Margin = new Thickness(0, 0, 0, 12) };

    public ProgressDialog(Window owner, string message, Action cancelCallback, bool isCancelable, ICurrentTextsViewModel currentTextsViewModel)
    {
        if (owner is not null)
        {
            Owner = owner;
        }

        // A null owner is allowed; the dialog is then centred on the screen instead of over a
        // window.
        WindowStartupLocation = owner is not null ? WindowStartupLocation.CenterOwner : WindowStartupLocation.CenterScreen;
        SizeToContent = SizeToContent.WidthAndHeight;
        ResizeMode = ResizeMode.NoResize;
        WindowStyle = WindowStyle.ToolWindow;
        ShowInTaskbar = false;
        Message = message;

        var panel = new StackPanel { Margin = new Thickness(20), MinWidth = 280 };
        panel.Children.Add(messageTextBlock);
        // Indeterminate because the dialog receives no progress value, only a message.
        panel.Children.Add(new ProgressBar { IsIndeterminate = true, Height = 4 });
        if (isCancelable)
        {
            // IsCancel also makes Escape click this button.
            var cancelButton = new Button
            {
                Content = currentTextsViewModel.CurrentTexts.cancel,
                IsCancel = true,
                HorizontalAlignment = HorizontalAlignment.Right,
                Margin = new Thickness(0, 12, 0, 0),
                Padding = new Thickness(12, 4, 12, 4),
            };
            // The callback runs before the window closes. Closing the window any other way, such
            // as by its title-bar close box, does not call the callback.
            cancelButton.Click += (_, _) =>
            {
                cancelCallback();
                Close();
            };
            panel.Children.Add(cancelButton);
        }

        Content = panel;
    }

    public string Message
    {
        get => messageTextBlock.Text;
        set => messageTextBlock.Text = value;
    }
}
