using DeepL.ViewModels.Dialogs.Display;

namespace DeepL.ViewModels.Dialogs;

// A message box: title, message and its buttons; Answer is the answer of the button chosen (Undefined until then).
public interface IMessageBoxViewModel
{
    string Title { get; }
    string Message { get; }
    IReadOnlyList<IMessageBoxButtonViewModel> Buttons { get; }
    IObservable<MessageBoxAnswer> ObserveAnswer { get; }
    MessageBoxAnswer Answer { get; }
}
