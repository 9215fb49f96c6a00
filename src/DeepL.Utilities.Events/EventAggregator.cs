using System.Reactive.Linq;
using System.Reactive.Subjects;
using DeepL.Utilities.DI;

namespace DeepL.Utilities.Events;

// The in-process message bus. A message reaches every current observer whose type it is assignable to,
// so Observe<Statistic>() also receives the concrete statistics published as their own class.
// Subscribing, unsubscribing and publishing are safe from any thread; delivery runs on the publisher's thread.
internal sealed class EventAggregator : IEventAggregator, IContainerInstance
{
    private readonly Subject<object> messages = new();

    public void Publish<T>(T message)
    {
        ArgumentNullException.ThrowIfNull(message);
        messages.OnNext(message);
    }

    public IObservable<T> Observe<T>() => messages.OfType<T>();
}
