/*
 * Shows a one-time nudge. The first construction makes it visible and at once stores the shown
 * flag, so later instances start hidden even if the nudge was never closed. The close command
 * signals the session manager and hides the nudge.
 */
using DeepL.Models.OptionsHandling;
using DeepL.Models.Session;
using DeepL.ViewModels.Assistant.Popup;
using DeepL.ViewModels.Helper;


namespace DeepL.ViewModels.Assistant;

internal sealed class AssistantNudgeViewModel : ViewModelBase, IAssistantNudgeViewModel
{
    public System.Windows.Input.ICommand CloseNudgeCommand { get; }

    private bool isNudgeVisible;

    public bool IsNudgeVisible
    {
        get => isNudgeVisible;
        private set => SetAndRaisePropertyChanged(ref isNudgeVisible, value);
    }

    public AssistantNudgeViewModel(
        ISessionManager sessionManager,
        IDialogConfigurationHandling dialogConfigurationHandling
    )
    {
        CloseNudgeCommand = new SimpleCommand(() =>
        {
            sessionManager.Signal();
            IsNudgeVisible = false;
        });

        if (!dialogConfigurationHandling.HasAssistantNudgeBeenShown)
        {
            IsNudgeVisible = true;
            dialogConfigurationHandling.HasAssistantNudgeBeenShown = true;
        }
    }
}
