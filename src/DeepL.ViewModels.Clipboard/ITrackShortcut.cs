using System.Reactive;

namespace DeepL.ViewModels.Clipboard;

// A shortcut being watched: fires each time the user presses it. Disposing it stops the watching.
public interface ITrackShortcut : IDisposable
{
    IObservable<Unit> ObserveShortcut { get; }
}

// The default translate shortcut, Ctrl + C C.
public interface IDefaultTrackShortcut : ITrackShortcut;

// A single key without modifier keys (e.g. F9).
public interface IModifierLessSingleKeyTrackShortcut : ITrackShortcut;

// A key with modifier keys, as the user configured it (e.g. Ctrl + Win + W).
public interface IConfiguratedKeyTrackShortcut : ITrackShortcut;
