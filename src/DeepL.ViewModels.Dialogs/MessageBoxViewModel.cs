/*
 * Holds a message box. Its answer is the first selection from any of its buttons, and that answer
 * is recorded in Answer.
 */
using System.Reactive.Linq;
using DeepL.ViewModels.Dialogs.Display;

namespace DeepL.ViewModels.Dialogs;

// A message box: (title, message) and its buttons; the answer is the one of the button chosen.
internal sealed class MessageBoxViewModel : IMessageBoxViewModel
{
    public MessageBoxViewModel(Tuple<string, string> titleAndMessage, IReadOnlyList<IMessageBoxButtonViewModel> buttons)
    {
        Title = titleAndMessage.Item1;
        Message = titleAndMessage.Item2;
        Buttons = buttons;
        // Take(1) ends after the first click from any button. Each subscription builds its own
        // merge. With no buttons, Merge completes at once and Answer stays Undefined.
        ObserveAnswer = buttons.Select(button => button.ObserveSelection).Merge().Take(1);
        ObserveAnswer.Subscribe(answer => Answer = answer);
    }

    public string Title { get; }
    public string Message { get; }
    public IReadOnlyList<IMessageBoxButtonViewModel> Buttons { get; }
    public IObservable<MessageBoxAnswer> ObserveAnswer { get; }
    public MessageBoxAnswer Answer { get; private set; } = MessageBoxAnswer.Undefined;
}
