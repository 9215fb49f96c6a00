/*
 * Wraps one ProcessInfo as a list entry, giving it a display name and a UI automation id built
 * from that name.
 */
using DeepL.Utilities;
using DeepL.ViewModels.Helper;

namespace DeepL.ViewModels.Preferences.Advanced;

internal sealed class AppViewModel : ViewModelBase, IAppViewModel
{
    public ProcessInfo ProcessInfo { get; }

    /// <summary>
    /// Falls back from DisplayName to FileName, then to an empty string, so the bound text is never
    /// null.
    /// </summary>
    public string AppDisplayName => ProcessInfo.DisplayName ?? ProcessInfo.FileName ?? string.Empty;

    /// <summary>
    /// Spaces and ".exe" are removed from DisplayName, so "My App.exe" gives
    /// "PreferencesWindow_Advanced_AddAppWindow_Apps_MyApp_Item_Button". A null DisplayName leaves
    /// the name segment empty.
    /// </summary>
    public string AppAutomationId =>
        $"PreferencesWindow_Advanced_AddAppWindow_Apps_{ProcessInfo.DisplayName?.Replace(" ", string.Empty).Replace(".exe", string.Empty) ?? string.Empty}_Item_Button";

    public AppViewModel(ProcessInfo processInfo)
    {
        ProcessInfo = processInfo;
    }
}
