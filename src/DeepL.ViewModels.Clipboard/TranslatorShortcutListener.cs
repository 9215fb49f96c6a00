using System.Reactive;
using System.Reactive.Linq;
using DeepL.Models.Browser;
using DeepL.Models.OptionsHandling;
using DeepL.Utilities.DI;
using DeepL.Utilities.Native;
using DeepL.Utilities.Scheduling;

namespace DeepL.ViewModels.Clipboard;

// The translate shortcut: the user's custom key if chosen, else Ctrl + C C while that is switched on. Each press gives
// what was selected in the foreground program; all observers share one fetch per press.
internal sealed class TranslatorShortcutListener : ITranslatorShortcutListener, IContainerInstance
{
    public IObservable<ShortcutText> ObserveClipboardTexts { get; }

    public TranslatorShortcutListener(
        ITrackShortcutFactory trackShortcutFactory,
        Func<IObservable<Unit>, IFetchShortcutText> fetchShortcutTextFactory,
        IShortcutPreferencesHandling shortcutPreferencesHandling,
        IShortcutStatusChanger shortcutStatusChanger,
        IHaveMainScheduler haveMainScheduler)
    {
        ObserveClipboardTexts = shortcutPreferencesHandling.ObserveCustomShortcutKeyChanges
            .Merge(shortcutStatusChanger.ObserveChanges)
            .StartWith(Unit.Default)
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Select(_ => shortcutPreferencesHandling.IsCustomTranslateTextKeyEnabled ? shortcutPreferencesHandling.TranslateTextCustomKey
                : shortcutStatusChanger.IsShortcutEnabled ? ShortcutKey.DefaultTextShortcutKey
                : null)
            .DistinctUntilChanged()
            .Select(key => key is null
                ? Observable.Empty<ShortcutText>()
                : Observable.Using(() => trackShortcutFactory.Create(key), track =>
                    Observable.Using(() => fetchShortcutTextFactory(track.ObserveShortcut), fetch => fetch.ObserveClipboardTexts)))
            .Switch()
            .Publish()
            .RefCount();
    }
}
