using System.Windows;
using DeepL.ViewModels.Preferences;

namespace DeepL.Views.Preferences;

/// <summary>A page of the preferences window: its icon, its content and its view model.</summary>
public interface IPreferencesPage
{
    FrameworkElement Icon { get; }

    FrameworkElement Content { get; }

    IPreferencesPageViewModel ViewModel { get; }
}

public interface IPreferencesPage<out TViewModel> : IPreferencesPage
    where TViewModel : IPreferencesPageViewModel
{
    new TViewModel ViewModel { get; }
}
