namespace DeepL.Utilities.Events;

// Observe side of the in-process message bus: every message published from now on that is a T.
public interface IEventObserver
{
    IObservable<T> Observe<T>();
}
