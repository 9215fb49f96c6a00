/*
 * Answers the close dialog can give; Abort means no choice.
 */
namespace DeepL.ViewModels.Close;

public enum CloseDialogAnswer
{
    Abort,
    Minimize,
    Close
}
