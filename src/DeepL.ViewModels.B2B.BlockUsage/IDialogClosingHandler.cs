/*
 * Shows and closes a dialog and exposes its result; Display takes an optional action for a
 * positive result.
 */
namespace DeepL.ViewModels.B2B.BlockUsage;

public interface IDialogClosingHandler
{
    void Display(Action actionForPositiveDialogResult = null);

    void Close();

    DialogResult Result { get; }
}
