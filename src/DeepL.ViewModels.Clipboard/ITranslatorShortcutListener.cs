/*
 * Presses of the translate shortcut, each giving the fetched selection.
 */
using System;
using DeepL.Models.Browser;

namespace DeepL.ViewModels.Clipboard;

public interface ITranslatorShortcutListener
{
    IObservable<ShortcutText> ObserveClipboardTexts { get; }
}
