/*
 * Declares key tracking for a shortcut: ProcessKeyDown and ProcessKeyUp receive keys, three flags
 * mark Ctrl, first C and second C, and an observable emits a shortcut-press request.
 */
using DeepL.Utilities.Native;
using MrMeeseeks.ResXToViewModelGenerator;
using System.Reactive;

namespace DeepL.ViewModels.OnboardingWizard.TranslateShortcut;

public interface IOnboardingWizardShortcutPressViewModel
{
    bool IsCtrlSelected { get; set; }
    bool IsFirstCSelected { get; set; }
    bool IsSecondCSelected { get; set; }
    IObservable<Unit> ObserveShortcutPressedRequest { get; }
    void ProcessKeyDown(Key key);
    ICurrentTextsViewModel CurrentTextsViewModel { get; }
    void ProcessKeyUp(Key key);
}

/// <summary>
/// Values run 0 to 3 in declaration order, so reordering members changes their numbers.
/// </summary>
public enum OnboardingTranslateShortcutStep
{
    TextSelection,
    ShortcutPress,
    Translated,
    Replaced
}
