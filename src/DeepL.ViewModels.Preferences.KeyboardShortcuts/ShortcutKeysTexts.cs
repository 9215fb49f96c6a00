/*
 * Exposes localized names for the modifier keys and the reset-to-default label, read from the
 * current texts on each access. The properties are computed, so the class listens for the
 * CurrentTexts property changing. It then raises change notifications for all five on the main
 * scheduler, so bound views pick up a new language. The subscription lasts until Dispose.
 */
namespace DeepL.ViewModels.Preferences.KeyboardShortcuts;

using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;

using MrMeeseeks.ResXToViewModelGenerator;

using Utilities.DI;
using Utilities.Extensions;
using Utilities.Scheduling;

internal class ShortcutKeysTexts : ViewModels.Helper.ViewModelBase, IShortcutKeysTexts, IScopeInstance
{
    private readonly ICurrentTextsViewModel currentTextsViewModel;
    private readonly CompositeDisposable compositeDisposable = new();

    public ShortcutKeysTexts(CurrentTextsViewModel currentTextsViewModel, IHaveMainScheduler haveMainScheduler)
    {
        this.currentTextsViewModel = currentTextsViewModel;
        this
            .currentTextsViewModel
            .ObserveProperty(nameof(this.currentTextsViewModel.CurrentTexts))
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(_ =>
            {
                // Every text property below must be listed here; a property added without a
                // notification would keep showing the old language in bound views.
                RaisePropertyChanged(nameof(KeyAlt));
                RaisePropertyChanged(nameof(KeyCtrl));
                RaisePropertyChanged(nameof(KeyShift));
                RaisePropertyChanged(nameof(KeyWin));
                RaisePropertyChanged(nameof(ResetToDefault));
            })
            .DisposeLaterBy(compositeDisposable);
    }

    public string KeyAlt => currentTextsViewModel.CurrentTexts.key_alt;
    public string KeyCtrl => currentTextsViewModel.CurrentTexts.key_ctrl;
    public string KeyShift => currentTextsViewModel.CurrentTexts.key_shift;
    public string KeyWin => currentTextsViewModel.CurrentTexts.key_win;
    public string ResetToDefault => currentTextsViewModel.CurrentTexts.preferences_shortcuts_resetToDefault;

    /// <summary>
    /// Ends the language-change subscription, so later changes of CurrentTexts no longer raise
    /// notifications.
    /// </summary>
    public void Dispose() => compositeDisposable.Dispose();
}
