/*
 * Turns changes to the rewrite preferences into a live shortcut watcher. Each change notification
 * re-reads the enabled flag and the key, and a disabled shortcut counts as a null key. Each new
 * key gets its own tracker and fetcher. Switch disposes the previous pair when the key changes.
 * Publish with RefCount shares one pipeline, so the tracker exists only while someone is
 * subscribed.
 */
using System.Reactive;
using System.Reactive.Linq;
using DeepL.Models.Browser;
using DeepL.Models.OptionsHandling;
using DeepL.Utilities.DI;
using DeepL.Utilities.Scheduling;

namespace DeepL.ViewModels.Clipboard;

// The rewrite shortcut while it is switched on: each press gives what was selected in the foreground program.
internal sealed class RewriteShortcutListener : IRewriteShortcutListener, IContainerInstance
{
    public IObservable<ShortcutText> ObserveClipboardTexts { get; }

    public RewriteShortcutListener(
        IHaveMainScheduler haveMainScheduler,
        ITrackShortcutFactory trackShortcutFactory,
        Func<IObservable<Unit>, IFetchShortcutText> fetchShortcutTextFactory,
        IShortcutPreferencesHandling shortcutPreferencesHandling)
    {
        // StartWith makes the first evaluation happen on subscription. For example, disabled, then
        // enabled with K, then K2 gives null, K, K2: null yields no texts, K creates its tracker,
        // and K2 disposes it before creating the next one. DistinctUntilChanged ignores repeats of
        // the same key.
        ObserveClipboardTexts = shortcutPreferencesHandling.ObserveRewriteTextChanges
            .StartWith(Unit.Default)
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Select(_ => shortcutPreferencesHandling.IsRewriteTextEnabled ? shortcutPreferencesHandling.RewriteTextKey : null)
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
