using System.Reactive;

namespace DeepL.ViewModels.SleepMode;

public interface ISleepModeViewModel
{
    // Called when the computer woke up from sleep.
    void OnWakeUp();

    IObservable<Unit> ObserveWakeUp { get; }
}
