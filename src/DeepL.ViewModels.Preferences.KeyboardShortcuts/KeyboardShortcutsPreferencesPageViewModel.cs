/*
 * Collects every shortcut preference, sorts them by the numeric value of Usage and registers
 * itself as each one's parent, so a shortcut can ask whether a combination is free.
 * IsShortcutApplicable answers that: a combination is taken when an entry with a different Usage
 * has it enabled. Revert-all resets and saves only editable entries, and revert-all availability
 * is re-raised on the main scheduler when user features change.
 */
using System.Reactive.Disposables;
using System.Reactive.Linq;
using DeepL.Models.Oidc.Api;
using System.Windows.Input;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Native;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.Preferences.Display;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.Preferences.KeyboardShortcuts;

internal sealed class KeyboardShortcutsPreferencesPageViewModel : AbstractPreferencesPageViewModel, IKeyboardShortcutsPreferencesPageViewModel, IScopeInstance
{
    public KeyboardShortcutsPreferencesPageViewModel(ICurrentTextsViewModel currentTextsViewModel,
                                                     IHaveMainScheduler haveMainScheduler,
                                                     IEnumerable<IKeyboardShortcutPreferenceViewModel> shortcutPreferenceViewModels,
                                                     ICurrentUserFeatures currentUserFeatures) : base(currentTextsViewModel, haveMainScheduler)
    {
        // Sorted once here; sibling checks and Reset iterate this list.
        ShortcutPreferenceList = shortcutPreferenceViewModels.OrderBy(sp => (int)sp.Usage).ToList();

        // Must follow the list assignment; until it runs, children reject every enabled
        // combination.
        SetParent();

        currentUserFeatures.ObserveUserFeatureChanges.ObserveOn(haveMainScheduler.MainScheduler)
                           .Subscribe(_ =>
                                      {
                                          // IsCanRevertAllEnabled is recomputed from IsEditable on
                                          // each read, so raising it lets bindings re-read it
                                          // after a feature change.
                                          RaisePropertyChanged(nameof(IsCanRevertAllEnabled));
                                      })
                           .DisposeLaterBy(compositeDisposable);

        RevertAllCommand = new SimpleCommand(Reset);
    }

    private readonly CompositeDisposable compositeDisposable = new();

    public ICommand RevertAllCommand { get; }

    public List<IKeyboardShortcutPreferenceViewModel> ShortcutPreferenceList { get; }

    public override string Title => CurrentTextsViewModel.CurrentTexts.preferences_shortcuts_title;

    public override int Index => 1;

    public override ShowPreferencePage ShowPreferencePage => ShowPreferencePage.KeyboardShortcuts;

    public bool IsCanRevertAllEnabled => ShortcutPreferenceList.Any(sp => sp.IsEditable);

    private void SetParent()
    {
        foreach (var shortcutPreferenceViewModel in ShortcutPreferenceList)
        {
            shortcutPreferenceViewModel.SetParent(this);
        }
    }

    public override void Reset()
    {
        foreach (var preferenceViewModel in ShortcutPreferenceList)
        {
            // Non-editable shortcuts keep their current value.
            if (!preferenceViewModel.IsEditable)
            {
                continue;
            }

            preferenceViewModel.Reset();
            // Each entry is saved right after its reset.
            preferenceViewModel.Save();
        }
    }

    // Returns false if a shortcut was already used by another shortcut.
    public bool IsShortcutApplicable(IKeyboardShortcutPreferenceViewModel shortcutOwner, ShortcutKey newShortcutKey)
    {
        // Entries are skipped by Usage, not by reference, so the owner itself is never counted.
        // Example: owner A asks about Ctrl+X while B has Ctrl+X enabled, so the result is false.
        foreach (var shortcutPreferenceViewModel in ShortcutPreferenceList)
        {
            if (shortcutPreferenceViewModel.Usage != shortcutOwner.Usage &&
                shortcutPreferenceViewModel.IsUsedByThis(newShortcutKey))
            {
                return false;
            }
        }

        return true;
    }

    public override void Dispose()
    {
        // Clears the list, dropping the page's references; the children are not disposed here.
        ShortcutPreferenceList.Clear();
        compositeDisposable.Dispose();
        base.Dispose();
    }
}
