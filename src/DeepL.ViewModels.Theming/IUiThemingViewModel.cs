using System.ComponentModel;
using DeepL.Models.Theming;

namespace DeepL.ViewModels.Theming;

/// <summary>
/// The viewmodel responsible for handling ui theming and detecting os ui settings
/// </summary>
public interface IUiThemingViewModel : INotifyPropertyChanged
{
    /// <summary>
    /// Retrieves the current user setting for the translator theming
    /// </summary>
    UiTheme UiTheme { get; set; }

    /// <summary>
    /// Returns the theme being currently used by the os
    /// </summary>
    UiTheme OsTheme { get; }
    
    /// <summary>
    /// Returns the currently applied theming. This is the equivalent of: <code>DetermineUiThemeToUse</code>
    /// </summary>
    public SupportedUiTheme AppliedTheme { get; }
    
    /// <summary>
    /// Observe changes in applied theming
    /// </summary>
    IObservable<SupportedUiTheme> ObserveAppliedThemeChanges { get; }
}
