/*
 * Contract for the blocked apps list: a read-only observable collection that is changed by adding
 * or removing an app by its process info.
 */
using System.Collections.ObjectModel;
using DeepL.Utilities;

namespace DeepL.ViewModels.Preferences.Advanced;

public interface IBlockedAppsPreferencesViewModel
{
    bool HasBlockedApps { get; }
    ReadOnlyObservableCollection<IBlockedAppViewModel> BlockedApps { get; }

    void AddAppToBlocked( ProcessInfo info );
    void RemoveAppFromBlocked( ProcessInfo info );
}
