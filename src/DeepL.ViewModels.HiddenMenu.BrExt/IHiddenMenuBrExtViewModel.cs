/*
 * Contract for a message panel: a typed MessageText with send, clear and reset commands, plus
 * received messages, each with a timestamp, text and JSON, held in a read-only observable
 * collection.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace DeepL.ViewModels.HiddenMenu.BrExt;

public interface IHiddenMenuBrExtViewModel
{
    ReadOnlyObservableCollection<IReceivedMessageViewModel> ReceivedMessages { get; }
    ICommand SendMessageCommand { get; }
    ICommand ClearMessageCommand { get; }
    ICommand ResetMessageCommand { get; }
    string MessageText { get; set; }
}

public interface IReceivedMessageViewModel
{
    DateTime Timestamp { get; }
    string Message { get; }
    string Json { get; }
}
