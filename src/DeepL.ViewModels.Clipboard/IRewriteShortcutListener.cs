/*
 * Presses of the rewrite shortcut, each giving the fetched selection.
 */
using System;
using DeepL.Models.Browser;

namespace DeepL.ViewModels.Clipboard;

public interface IRewriteShortcutListener
{
    IObservable<ShortcutText> ObserveClipboardTexts { get; }
}
