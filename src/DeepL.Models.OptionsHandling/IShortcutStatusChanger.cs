using System.Reactive;

namespace DeepL.Models.OptionsHandling;

// Whether the default translate shortcut (Ctrl + C + C) is on.
public interface IShortcutStatusChanger
{
    bool IsShortcutEnabled { get; set; }

    IObservable<Unit> ObserveChanges { get; }
}
