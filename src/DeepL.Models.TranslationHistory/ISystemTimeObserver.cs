using System.Reactive;

namespace DeepL.Models.TranslationHistory;

// Signals when the user changes the system clock.
public interface ISystemTimeObserver
{
    IObservable<Unit> ObserveSystemTimeChanges { get; }
}
