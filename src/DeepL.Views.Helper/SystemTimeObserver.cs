/*
 * Turns the static system clock change event into an observable that emits one Unit for each
 * change.
 */
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using DeepL.Models.TranslationHistory;
using DeepL.Utilities.DI;
using Microsoft.Win32;

namespace DeepL.Views.Helper;

/// <summary>Signals when the user changes the system clock (<see cref="SystemEvents.TimeChanged" />).</summary>
internal sealed class SystemTimeObserver : ISystemTimeObserver, IDisposable, IContainerInstance
{
    private readonly Subject<Unit> timeChanged = new();

    public SystemTimeObserver()
    {
        // The static event keeps this instance alive until the handler is removed in Dispose.
        SystemEvents.TimeChanged += OnTimeChanged;
    }

    public IObservable<Unit> ObserveSystemTimeChanges => timeChanged.AsObservable();

    private void OnTimeChanged(object? sender, EventArgs e) => timeChanged.OnNext(Unit.Default);

    public void Dispose()
    {
        // Removing the handler first means no OnNext can reach the subject after it is disposed.
        SystemEvents.TimeChanged -= OnTimeChanged;
        timeChanged.Dispose();
    }
}
