/*
 * Contract for the keyboard shortcuts page. It holds the per-shortcut entries, uses
 * IsShortcutApplicable to decide whether a new combination may be given to one owner, and offers
 * revert-all.
 */
using System.Collections.Generic;
using System.Windows.Input;
using DeepL.Utilities.Native;

namespace DeepL.ViewModels.Preferences.KeyboardShortcuts;

public interface IKeyboardShortcutsPreferencesPageViewModel : IPreferencesPageViewModel
{
    ICommand RevertAllCommand { get; }
    List<IKeyboardShortcutPreferenceViewModel> ShortcutPreferenceList { get; }
    bool IsCanRevertAllEnabled { get; }
    bool IsShortcutApplicable( IKeyboardShortcutPreferenceViewModel shortcutOwner, ShortcutKey newShortcutKey );
}
