namespace DeepL.ViewModels.Preferences;

/// <summary>The page shown while no other preferences page is selected.</summary>
public interface IEmptyPreferencesPageViewModel : IPreferencesPageViewModel
{
}
