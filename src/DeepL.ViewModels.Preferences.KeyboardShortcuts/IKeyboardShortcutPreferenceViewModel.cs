/*
 * Contract for one configurable keyboard shortcut, identified by its Usage. The key and four
 * modifier flags are editable alongside the read-only ShortcutKey and KeyText. IsUsedByThis checks
 * a combination against this entry, and SetParent links the entry to its page. Revert,
 * ResetShortcutCombination, Reset and Save cover restoring and persisting the value.
 */
using System.Windows.Input;
using DeepL.Utilities.DI;
using DeepL.Utilities.Native;
using DeepL.ViewModels.Helper;

namespace DeepL.ViewModels.Preferences.KeyboardShortcuts;

public interface IKeyboardShortcutPreferenceViewModel : IScopeInstance
{
    KeyboardShortcutPreferenceUsage Usage { get; }
    ICommand RevertCommand { get; }
    ICommand HintCommand { get; }
    UiString HintText { get; }
    IShortcutPreferenceTexts CurrentTexts { get; }
    bool IsEnabled { get; set; }
    bool IsVisible { get; }
    KeysStroke   Key              { get; set; }
    bool         UseControl       { get; set; }
    bool         UseAlt           { get; set; }
    bool         UseShift         { get; set; }
    bool         UseWin           { get; set; }
    string       KeyText          { get; }
    ShortcutKey ShortcutKey      { get; }
    bool IsEditable { get; }

    void ResetShortcutCombination();
    void Reset();
    void Save();
    bool IsUsedByThis( ShortcutKey newShortcutKey );
    void SetParent( IKeyboardShortcutsPreferencesPageViewModel parent );
}
