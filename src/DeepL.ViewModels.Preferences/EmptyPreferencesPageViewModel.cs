/*
 * Invisible placeholder page with no title, selected when the window has no real pages; its Index
 * of 99 sorts it after other pages and Reset does nothing.
 */
using DeepL.Utilities.DI;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Preferences.Display;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.Preferences;

internal sealed class EmptyPreferencesPageViewModel : AbstractPreferencesPageViewModel, IEmptyPreferencesPageViewModel, IScopeInstance
{
    public EmptyPreferencesPageViewModel(ICurrentTextsViewModel currentTextsViewModel,
                                         IHaveMainScheduler haveMainScheduler)
        : base(currentTextsViewModel, haveMainScheduler)
    {
    }

    public override string Title => string.Empty;

    public override int Index => 99;

    public override ShowPreferencePage ShowPreferencePage => ShowPreferencePage.General;

    /// <summary>
    /// Hidden, which also keeps it from being restored as the remembered page.
    /// </summary>
    public override bool IsVisible => false;

    public override void Reset()
    {
        // Empty preferences viewmodel is empty
    }
}
