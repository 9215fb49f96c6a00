/*
 * Joins publishing and observing the message bus in one interface.
 */
namespace DeepL.Utilities.Events;

public interface IEventAggregator : IEventPublisher, IEventObserver;
