/*
 * Contract for the accessibility page: a list of UI languages with a settable selection, and three
 * boolean theme flags, one per theme.
 */
using System.Collections.Generic;
using DeepL.ViewModels.Localization;

namespace DeepL.ViewModels.Preferences.Accessibility;

public interface IAccessibilityPreferencesPageViewModel : IPreferencesPageViewModel
{
    public IList<CultureViewModel> PossibleUiLanguages { get; }
    public CultureViewModel        SelectedUiLanguage  { get; set; }
    public bool IsLightThemeSelected                   { get; set; }
    public bool IsDarkThemeSelected                    { get; set; }
    public bool IsSystemThemeSelected                  { get; set; }
}
