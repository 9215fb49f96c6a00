/*
 * Shows the close dialog and returns the user's result.
 */
namespace DeepL.ViewModels.Close;

public interface IDisplayCloseDialog
{
    CloseDialogResult Show();
}
