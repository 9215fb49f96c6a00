using System.Reactive;

namespace DeepL.Models.SleepMode;

public interface ISleepMode
{
    // Emits when the computer wakes up from sleep.
    IObservable<Unit> ObserveWakeUp { get; }
}
