/*
 * Keeps the shortcut flag in the stored Options and reports each real change: setting the current
 * value returns at once, while a new value is written to Entity, saved, and only then signalled to
 * ObserveChanges subscribers.
 */
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using DeepL.Models.OptionsHandling;
using DeepL.Persistence.Option.Entities;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;

namespace DeepL.Persistence.Option;

internal sealed class ShortcutStatusChanger(IRepository<Options> repository) : IShortcutStatusChanger, IContainerInstance, IDisposable
{
    private readonly Subject<Unit> changes = new();

    public IObservable<Unit> ObserveChanges => changes.AsObservable();

    public bool IsShortcutEnabled
    {
        get => repository.Entity.IsShortcutEnabled;
        set
        {
            if (repository.Entity.IsShortcutEnabled == value)
            {
                return;
            }

            repository.Entity.IsShortcutEnabled = value;
            repository.Save();
            // Raised after Entity holds the new value, so subscribers that read IsShortcutEnabled
            // see it.
            changes.OnNextUnit();
        }
    }

    public void Dispose() => changes.Dispose();
}
