using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using DeepL.Models.OptionsHandling;
using DeepL.Persistence.Option.Entities;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;

namespace DeepL.Persistence.Option.Handling;

// Which shortcuts are on. The keys themselves (and the check against ReservedShortcuts) come with ShortcutKey.
internal sealed class ShortcutPreferencesHandling : IShortcutPreferencesHandling, IContainerInstance, IDisposable
{
    private readonly IRepository<Options> repository;
    private readonly CompositeDisposable compositeDisposable = new();
    private readonly Subject<Unit> customShortcutKeyChanges;
    private readonly Subject<Unit> screenCaptureChanges;
    private readonly Subject<Unit> rewriteTextChanges;

    public ShortcutPreferencesHandling(IRepository<Options> repository)
    {
        this.repository = repository;
        customShortcutKeyChanges = new Subject<Unit>().DisposeLaterBy(compositeDisposable);
        screenCaptureChanges = new Subject<Unit>().DisposeLaterBy(compositeDisposable);
        rewriteTextChanges = new Subject<Unit>().DisposeLaterBy(compositeDisposable);
    }

    public IObservable<Unit> ObserveCustomShortcutKeyChanges => customShortcutKeyChanges.AsObservable();
    public IObservable<Unit> ObserveScreenCaptureChanges => screenCaptureChanges.AsObservable();
    public IObservable<Unit> ObserveRewriteTextChanges => rewriteTextChanges.AsObservable();

    public bool IsCustomTranslateTextKeyEnabled
    {
        get => repository.Entity.IsCustomTranslateTextKeyEnabled;
        set => Set(repository.Entity.IsCustomTranslateTextKeyEnabled, value, options => options.IsCustomTranslateTextKeyEnabled = value, customShortcutKeyChanges);
    }

    public bool IsScreenCaptureEnabled
    {
        get => repository.Entity.IsScreenCaptureEnabled;
        set => Set(repository.Entity.IsScreenCaptureEnabled, value, options => options.IsScreenCaptureEnabled = value, screenCaptureChanges);
    }

    public bool IsRewriteTextEnabled
    {
        get => repository.Entity.IsRewriteTextEnabled;
        set => Set(repository.Entity.IsRewriteTextEnabled, value, options => options.IsRewriteTextEnabled = value, rewriteTextChanges);
    }

    private void Set(bool oldValue, bool newValue, Action<Options> set, ISubject<Unit> changes)
    {
        if (oldValue == newValue)
        {
            return;
        }

        set(repository.Entity);
        repository.Save();
        changes.OnNextUnit();
    }

    public void Dispose() => compositeDisposable.Dispose();
}
