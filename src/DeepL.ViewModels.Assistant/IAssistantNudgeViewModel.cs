/*
 * Contract for the assistant nudge: its visibility and a command that closes it.
 */
using System.Windows.Input;

namespace DeepL.ViewModels.Assistant;

public interface IAssistantNudgeViewModel
{
    bool IsNudgeVisible { get; }
    ICommand CloseNudgeCommand { get; }
}
