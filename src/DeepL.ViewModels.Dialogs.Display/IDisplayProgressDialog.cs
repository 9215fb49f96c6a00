/*
 * Show opens a progress dialog and returns a handle. The caller can update that handle's Message
 * and must close it itself.
 */
namespace DeepL.ViewModels.Dialogs.Display;

public interface IProgressDialog
{
    string Message { get; set; }
    void Close();
}

public interface IDisplayProgressDialog
{
    IProgressDialog Show(string message);
    IProgressDialog Show(string message, Action onCancelClicked);

    IProgressDialog Show(string message, CancellationTokenSource tokenSource);
}
