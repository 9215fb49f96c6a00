/*
 * Contract for the advanced preferences page. It exposes the blocked-app and proxy
 * sub-view-models, commands to select apps to block, remove a blocked app and reset settings, and
 * whether the block list is editable.
 */
using System.Windows.Input;

namespace DeepL.ViewModels.Preferences.Advanced;

public interface IAdvancedPreferencesPageViewModel : IPreferencesPageViewModel
{
    IBlockedAppsPreferencesViewModel BlockedAppsPreferencesViewModel { get; }
    IProxyPreferencesViewModel       ProxyPreferencesViewModel       { get; }
    ICommand                         SelectAppsToBlockCommand        { get; }
    ICommand                         RemoveBlockedAppCommand         { get; }
    ICommand                         ResetSettingsCommand            { get; }
    bool                             IsBlockListEditable             { get; }
}
