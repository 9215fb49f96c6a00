/*
 * Wraps one message box button. All display values are copied from the info at construction. Each
 * execution of the command emits the button's answer, which the message box listens to.
 */
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Windows.Input;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.Helper;

namespace DeepL.ViewModels.Dialogs;

// One button of a message box, as its MessageBoxButtonInfo describes it.
internal sealed class MessageBoxButtonViewModel : IMessageBoxButtonViewModel
{
    /// <summary>
    /// Never completed, so repeated clicks emit repeated answers; MessageBoxViewModel keeps only
    /// the first.
    /// </summary>
    private readonly Subject<MessageBoxAnswer> selections = new();

    public MessageBoxButtonViewModel(MessageBoxButtonInfo messageBoxButtonInfo)
    {
        Text = messageBoxButtonInfo.Text;
        Style = messageBoxButtonInfo.Style;
        IsCancel = messageBoxButtonInfo.IsCancel;
        IsDefault = messageBoxButtonInfo.IsDefault;
        AutomationId = messageBoxButtonInfo.AutomationId;
        // Captured once, so each execution emits the same answer.
        var answer = messageBoxButtonInfo.AnswerWhenSelected;
        SelectCommand = new SimpleCommand(() => selections.OnNext(answer));
    }

    public string Text { get; }
    public MessageBoxButtonStyle Style { get; }
    public bool IsCancel { get; }
    public bool IsDefault { get; }
    public string AutomationId { get; }
    public ICommand SelectCommand { get; }

    public IObservable<MessageBoxAnswer> ObserveSelection => selections.AsObservable();
}
