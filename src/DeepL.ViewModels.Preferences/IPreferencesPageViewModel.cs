using System.ComponentModel;
using MrMeeseeks.ResXToViewModelGenerator;
using DeepL.ViewModels.Preferences.Display;

namespace DeepL.ViewModels.Preferences;

/// <summary>
///     Base for all pages in the DeepL Preferences window
/// </summary>
public interface IPreferencesPageViewModel : INotifyPropertyChanged
{
    /// <summary>
    /// Source of localized texts. Pages read their Title and dialog strings through it, so they
    /// follow language changes.
    /// </summary>
    public ICurrentTextsViewModel CurrentTextsViewModel { get; }
    /// <summary>
    ///     the name of the page in display language
    /// </summary>
    public string Title { get; }
    /// <summary>
    ///     index for page sorting
    /// </summary>
    public int Index { get; }
    /// <summary>
    ///     links to the main parts of the Settings
    /// </summary>
    public ShowPreferencePage ShowPreferencePage { get; }
    /// <summary>
    ///     Provides an automation id that allows tests to find the appropriate ui element.
    ///     Currently, it is only used for the settings.
    /// </summary>
    public string AutomationId { get; }
    /// <summary>
    /// IsVisible and IsSelected decide whether the page appears in the navigation and whether it is
    /// the open one.
    /// </summary>
    public bool IsVisible { get; }
    public bool IsSelected { get; set; }
    /// <summary>
    ///     This event is called before the opening of the preference window
    /// </summary>
    public void OnPreferencesShow();
    /// <summary>
    ///     This event is called before the close of the preference window
    /// </summary>
    public void OnPreferencesClose();
    /// <summary>
    ///     This event is called when the corresponding page is not shown anymore
    /// </summary>
    public void OnHide();
    /// <summary>
    ///     This event is called when the corresponding page is shown
    /// </summary>
    public void OnShow();
    /// <summary>
    ///     This event is called when the item (menu entry on the left side of the preferences page) is clicked
    /// </summary>
    public void OnItemClick();
    /// <summary>
    ///     This function is called when the preference window is requested to reset all settings to their default value
    /// </summary>
    public void Reset();
}
