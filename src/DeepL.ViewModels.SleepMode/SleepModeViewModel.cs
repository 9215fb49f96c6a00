/*
 * Relays wake-up calls from the view to its subscribers through a subject. A wake-up raised before
 * anyone subscribes is not replayed.
 */
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using DeepL.Utilities.DI;

namespace DeepL.ViewModels.SleepMode;

// Passes the view's wake-up signal on.
internal sealed class SleepModeViewModel : ISleepModeViewModel, IContainerInstance
{
    private readonly Subject<Unit> wakeUps = new();

    public IObservable<Unit> ObserveWakeUp => wakeUps.AsObservable();

    public void OnWakeUp() => wakeUps.OnNext(Unit.Default);
}
