/*
 * Contract for one selectable app entry: its process info, display name and automation id.
 */
using DeepL.Utilities;

namespace DeepL.ViewModels.Preferences.Advanced;

public interface IAppViewModel
{
    ProcessInfo ProcessInfo    { get; }
    string      AppDisplayName { get; }
    string      AppAutomationId { get; }
}
