/*
 * Drives a debug page for native messaging. MessageText starts as an indented JSON sample, and
 * SendMessageCommand passes it to QueueMessageToAll and then publishes a notification. Clear
 * empties the text and Reset restores the sample. The constructor subscribes to received messages
 * and appends one view model per message on the main scheduler until Dispose ends the
 * subscription.
 */
using System.Collections.ObjectModel;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows.Input;
using DeepL.ViewModels.Helper;
using DeepL.Utilities.BrExt;
using DeepL.Utilities;
using DeepL.Utilities.DI;
using DeepL.Utilities.Scheduling;
using Newtonsoft.Json;
using DeepL.Utilities.Events;
using DeepL.Utilities.Extensions;
using DeepL.ViewModels.Notifications;

namespace DeepL.ViewModels.HiddenMenu.BrExt;

internal sealed class HiddenMenuBrExtViewModel : ViewModelBase, IHiddenMenuBrExtViewModel, IContainerInstance, IDisposable
{
    public ICommand SendMessageCommand { get; }

    public ICommand ClearMessageCommand { get; }

    public ICommand ResetMessageCommand { get; }

    public string MessageText
    {
        get => messageText;
        set => SetAndRaisePropertyChanged(ref messageText, value);
    }

    public ReadOnlyObservableCollection<IReceivedMessageViewModel> ReceivedMessages { get; }

    private readonly ObservableCollection<IReceivedMessageViewModel> receivedMessages = [];

    private readonly CompositeDisposable compositeDisposable = [];

    /// <summary>
    /// Static, so the sample is serialized once and shared by all instances. It is both the initial
    /// text and the value ResetMessageCommand restores.
    /// </summary>
    private static readonly string exampleMessage = CreateExampleMessage();

    private string messageText = exampleMessage;

    public HiddenMenuBrExtViewModel(IEventPublisher eventPublisher,
                                    INativeMessagingCommunication nativeMessagingCommunication,
                                    IHaveMainScheduler haveMainScheduler,
                                    Func<string, IReceivedMessageViewModel> receivedMessageViewModelFactory)
    {
        ReceivedMessages = new ReadOnlyObservableCollection<IReceivedMessageViewModel>(receivedMessages);

        SendMessageCommand = new SimpleCommand(() =>
        {
            nativeMessagingCommunication.QueueMessageToAll(MessageText);
            eventPublisher.Publish(new Notification("Native message sent"));
        });

        ClearMessageCommand = new SimpleCommand(() => { MessageText = string.Empty; });
        ResetMessageCommand = new SimpleCommand(() => { MessageText = exampleMessage; });

        // StartWith emits RecentReceivedMessages ahead of live ones, so messages that arrived
        // before this view model existed are listed too. ObserveOn keeps every Add to
        // receivedMessages on the main scheduler.
        nativeMessagingCommunication.ObserveReceivedMessages
                                    .StartWith(nativeMessagingCommunication.RecentReceivedMessages)
                                    .ObserveOn(haveMainScheduler.MainScheduler)
                                    .Subscribe(message =>
                                    {
                                        receivedMessages.Add(receivedMessageViewModelFactory(message.MessageText));
                                    })
                                    .DisposeLaterBy(compositeDisposable);
    }

    private static string CreateExampleMessage()
        => JsonConvert.SerializeObject(new { First = "First value", Second = "Second value" }, Formatting.Indented);

    public void Dispose()
        => compositeDisposable.Dispose();
}

internal sealed class ReceivedMessageViewModel : IReceivedMessageViewModel
{
    public DateTime Timestamp { get; }

    public string Message { get; }

    public string Json { get; }

    public ReceivedMessageViewModel(string message, IDateTimeSource dateTimeSource)
    {
        // Trimming and stripping CR and LF turns multi-line JSON into a single-line preview, e.g.
        // "{\n  \"a\": 1\n}" becomes "{  \"a\": 1}", which LimitLength then caps at 40.
        Message = message.Trim()
                         .Replace("\n", "")
                         .Replace("\r", "")
                         .LimitLength(40, location: StringExtensions.LimitLengthLocation.End);
        Json = PrettyJsonPrint(message);
        // The time is taken when this view model is built, so replayed recent messages get the
        // subscription time rather than their arrival time.
        Timestamp = dateTimeSource.UtcNow;
    }

    /// <summary>
    /// Returns the input unchanged when it is not JSON: invalid text throws and is caught, and the
    /// literal "null" deserializes to null. Otherwise the parsed value is re-serialized with
    /// indentation.
    /// </summary>
    private static string PrettyJsonPrint(string json)
    {
        try
        {
            var deserializedJson = JsonConvert.DeserializeObject(json);
            return deserializedJson is null
                ? json
                : JsonConvert.SerializeObject(deserializedJson, Formatting.Indented);
        }
        catch
        {
            return json;
        }
    }
}
