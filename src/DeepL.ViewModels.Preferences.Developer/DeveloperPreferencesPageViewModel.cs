/*
 * Backs the developer preferences page, which is shown only while the hidden menu is available.
 * Its single command opens that menu, and it has no settings of its own to reset.
 */
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.HiddenMenu.Display;
using DeepL.ViewModels.Preferences.Display;
using MrMeeseeks.ResXToViewModelGenerator;
using DeepL.Utilities.Scheduling;
using System.Windows.Input;

namespace DeepL.ViewModels.Preferences.Developer;

internal sealed class DeveloperPreferencesPageViewModel : AbstractPreferencesPageViewModel,
    IDeveloperPreferencesPageViewModel
{
    private readonly IHiddenMenuAvailable hiddenMenuAvailable;

    public override string Title => CurrentTextsViewModel.CurrentTexts.preferences_developer_title;
    
    public override int Index => 5;
    
    public override ShowPreferencePage ShowPreferencePage => ShowPreferencePage.Developer;
    
    /// <summary>
    /// The value is read live on every access. This class raises no change notification for it.
    /// </summary>
    public override bool IsVisible => hiddenMenuAvailable.IsHiddenMenuAvailable;
    
    public ICommand ShowHiddenMenuCommand { get; }

    public DeveloperPreferencesPageViewModel(IHiddenMenuAvailable hiddenMenuAvailable,
        IDisplayHiddenMenu displayHiddenMenu,
        ICurrentTextsViewModel currentTextsViewModel,
        IHaveMainScheduler haveMainScheduler) : base(currentTextsViewModel, haveMainScheduler)
    {
        this.hiddenMenuAvailable = hiddenMenuAvailable;
        ShowHiddenMenuCommand = new SimpleCommand(displayHiddenMenu.Show);
    }

    /// <summary>
    /// There is nothing to reset because the page holds no state.
    /// </summary>
    public override void Reset()
    {
    }
}
