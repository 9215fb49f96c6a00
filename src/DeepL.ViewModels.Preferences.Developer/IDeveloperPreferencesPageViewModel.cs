/*
 * Contract for the developer preferences page, with one command to show a hidden menu.
 */
using System.Windows.Input;

namespace DeepL.ViewModels.Preferences.Developer;

public interface IDeveloperPreferencesPageViewModel : IPreferencesPageViewModel
{
    ICommand ShowHiddenMenuCommand { get; }
}
