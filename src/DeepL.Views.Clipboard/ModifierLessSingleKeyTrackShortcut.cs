using System.Reactive;
using System.Reactive.Linq;
using System.Windows.Forms;
using DeepL.ViewModels.Clipboard;
using Gma.System.MouseKeyHook;

namespace DeepL.Views.Clipboard;

// A single key without modifiers, seen through the global keyboard hook so that the key still reaches the programs.
internal sealed class ModifierLessSingleKeyTrackShortcut : IModifierLessSingleKeyTrackShortcut
{
    private readonly IKeyboardMouseEvents globalEvents = Hook.GlobalEvents();

    public IObservable<Unit> ObserveShortcut { get; }

    public ModifierLessSingleKeyTrackShortcut(Keys keys)
    {
        ObserveShortcut = Observable.FromEventPattern<KeyEventHandler, KeyEventArgs>(h => globalEvents.KeyUp += h, h => globalEvents.KeyUp -= h)
            .Where(e => e.EventArgs.KeyCode == keys && e.EventArgs.Modifiers == Keys.None)
            .Select(_ => Unit.Default);
    }

    public void Dispose() => globalEvents.Dispose();
}
