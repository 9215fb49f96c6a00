/*
 * Contract for the general preferences page. It covers autorun with a separate busy flag, three
 * checkbox flags for close behaviour, and toggles for the assistant and shortcut behaviour. It
 * also has a command for quick access to the shortcut settings. IsMiniDeepLConfigurationEnabled,
 * QuickAccessDescription and AssistantDisabledText supply state and texts for the view.
 */
using System.Windows.Input;
using DeepL.ViewModels.Helper;

namespace DeepL.ViewModels.Preferences.General;

public interface IGeneralPreferencesPageViewModel : IPreferencesPageViewModel
{
    ICommand QuickAccessToShortCutsCommand                  { get; }
    bool IsAutorunEnabled                                   { get; set; }
    bool IsAutorunEnabledBusy                               { get; }
    bool IsKeepInBackgroundChecked                          { get; set; }
    bool IsQuitAppChecked                                   { get; set; }
    bool IsAskOnCloseChecked                                { get; set; }
    bool IsMiniDeepLConfigurationEnabled                    { get; }
    bool UseAssistant                                       { get; set; }
    bool UseQuickTranslateOnShortcut                        { get; set; }
    bool UseAppOnShortcut                                   { get; set; }
    bool ShouldIgnoreEmptyShortcut                          { get; set; }
    UiString QuickAccessDescription                         { get; }
    string AssistantDisabledText                            { get; }
}
