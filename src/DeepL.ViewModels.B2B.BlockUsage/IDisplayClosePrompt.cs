/*
 * Shows the close prompt, optionally with an action to run when the app is being closed.
 */
namespace DeepL.ViewModels.B2B.BlockUsage;

public interface IDisplayClosePrompt
{
    void Show(Action onClosingAppAction = null);
}
