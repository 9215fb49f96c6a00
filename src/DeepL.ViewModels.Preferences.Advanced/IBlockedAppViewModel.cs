/*
 * Contract for one blocked app entry: its process, its name, automation ids for its row controls,
 * and settable flags for shortcuts and the assistant.
 */
using DeepL.Utilities;

namespace DeepL.ViewModels.Preferences.Advanced;

public interface IBlockedAppViewModel
{
    ProcessInfo ProcessInfo { get; }
    string      AppName        { get; }
    string      AppNameAutomationId           { get; }
    string      ShortcutToggleAutomationId    { get; }
    string      AssistantToggleAutomationId   { get; }
    string      DeleteAppAutomationId         { get; }
    bool        IsForShortcuts { get; set; }
    bool        IsForAssistant { get; set; }
}
