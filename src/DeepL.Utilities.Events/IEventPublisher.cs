namespace DeepL.Utilities.Events;

// Publish side of the in-process message bus.
public interface IEventPublisher
{
    void Publish<T>(T message);
}
