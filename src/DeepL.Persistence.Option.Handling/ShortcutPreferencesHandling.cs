/*
 * Stores three shortcut groups in the Options entity: the custom translate-text key, screen
 * capture and rewrite text, each with an on/off flag and a key. Every setter goes through Set,
 * which ignores a value equal to the stored one and otherwise writes it, saves and signals the
 * group's own subject, so a group's flag and key share one change stream. The key getters check
 * the stored key against IReservedShortcuts on each read, so the substitution happens only at read
 * time and leaves storage unchanged.
 */
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Shortcuts;
using DeepL.Persistence.Option.Entities;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Native;

namespace DeepL.Persistence.Option.Handling;

// Which shortcuts are on and their keys. A stored key that is reserved (e.g. Ctrl + C) reads as the default.
internal sealed class ShortcutPreferencesHandling : IShortcutPreferencesHandling, IContainerInstance, IDisposable
{
    private readonly IRepository<Options> repository;
    private readonly IReservedShortcuts reservedShortcuts;
    private readonly CompositeDisposable compositeDisposable = new();
    private readonly Subject<Unit> customShortcutKeyChanges;
    private readonly Subject<Unit> screenCaptureChanges;
    private readonly Subject<Unit> rewriteTextChanges;

    public ShortcutPreferencesHandling(IRepository<Options> repository, IReservedShortcuts reservedShortcuts)
    {
        this.repository = repository;
        this.reservedShortcuts = reservedShortcuts;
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
        // The stored value is read before the assignment so that Set can skip unchanged values.
        set => Set(repository.Entity.IsCustomTranslateTextKeyEnabled, value, options => options.IsCustomTranslateTextKeyEnabled = value, customShortcutKeyChanges);
    }

    public ShortcutKey TranslateTextCustomKey
    {
        get => NotReserved(repository.Entity.TranslateTextCustomKey, ShortcutKey.DefaultCustomTextShortcutKey);
        // Set compares against the raw stored key, not the substituted one the getter returns, so
        // storing the default over a reserved stored key counts as a change and is saved.
        set => Set(repository.Entity.TranslateTextCustomKey, value, options => options.TranslateTextCustomKey = value, customShortcutKeyChanges);
    }

    public bool IsScreenCaptureEnabled
    {
        get => repository.Entity.IsScreenCaptureEnabled;
        set => Set(repository.Entity.IsScreenCaptureEnabled, value, options => options.IsScreenCaptureEnabled = value, screenCaptureChanges);
    }

    public ShortcutKey ScreenCaptureKey
    {
        get => NotReserved(repository.Entity.ScreenCaptureKey, ShortcutKey.DefaultScreenCaptureShortcutKey);
        set => Set(repository.Entity.ScreenCaptureKey, value, options => options.ScreenCaptureKey = value, screenCaptureChanges);
    }

    public bool IsRewriteTextEnabled
    {
        get => repository.Entity.IsRewriteTextEnabled;
        set => Set(repository.Entity.IsRewriteTextEnabled, value, options => options.IsRewriteTextEnabled = value, rewriteTextChanges);
    }

    public ShortcutKey RewriteTextKey
    {
        get => NotReserved(repository.Entity.RewriteTextKey, ShortcutKey.DefaultRewriteTextShortcutKey);
        set => Set(repository.Entity.RewriteTextKey, value, options => options.RewriteTextKey = value, rewriteTextChanges);
    }

    /// <summary>
    /// Compares the substituted key, so a reserved stored rewrite key also gives true here.
    /// </summary>
    public bool IsDefaultRewriteShortcut => RewriteTextKey == ShortcutKey.DefaultRewriteTextShortcutKey;

    private ShortcutKey NotReserved(ShortcutKey shortcutKey, ShortcutKey defaultShortcutKey) =>
        reservedShortcuts.IsReservedShortcut(shortcutKey) ? defaultShortcutKey : shortcutKey;

    private void Set<T>(T oldValue, T newValue, Action<Options> set, ISubject<Unit> changes)
    {
        // EqualityComparer<T>.Default uses the type's own equality, so for ShortcutKey that type
        // decides what counts as unchanged.
        if (EqualityComparer<T>.Default.Equals(oldValue, newValue))
        {
            return;
        }

        set(repository.Entity);
        repository.Save();
        // Subscribers receive only Unit and must read the properties again to get the new values.
        changes.OnNextUnit();
    }

    public void Dispose() => compositeDisposable.Dispose();
}
