using System.Reactive;
using System.Reactive.Linq;
using System.Windows.Forms;
using DeepL.ViewModels.Clipboard;
using Gma.System.MouseKeyHook;

namespace DeepL.Views.Clipboard;

// Ctrl + C C: every Ctrl + C in any program goes to the tracker (global keyboard hook); the second one in time fires.
internal sealed class DefaultTrackShortcut : IDefaultTrackShortcut
{
    private readonly IKeyboardMouseEvents globalEvents = Hook.GlobalEvents();

    public IObservable<Unit> ObserveShortcut { get; }

    public DefaultTrackShortcut(Func<IDefaultShortcutTracker> shortcutTrackerFactory)
    {
        var tracker = shortcutTrackerFactory();
        ObserveShortcut = Observable.FromEventPattern<KeyEventHandler, KeyEventArgs>(h => globalEvents.KeyUp += h, h => globalEvents.KeyUp -= h)
            .Where(e => e.EventArgs.KeyCode == Keys.C && e.EventArgs.Control && tracker.RegisterCopyKey())
            .Select(_ => Unit.Default);
    }

    public void Dispose() => globalEvents.Dispose();
}
