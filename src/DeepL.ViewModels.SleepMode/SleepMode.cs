using System.Reactive;
using DeepL.Models.SleepMode;
using DeepL.Utilities.DI;

namespace DeepL.ViewModels.SleepMode;

// The wake-ups for the models (the identity manager refreshes the user data).
internal sealed class SleepMode(ISleepModeViewModel sleepModeViewModel) : ISleepMode, IContainerInstance
{
    public IObservable<Unit> ObserveWakeUp => sleepModeViewModel.ObserveWakeUp;
}
