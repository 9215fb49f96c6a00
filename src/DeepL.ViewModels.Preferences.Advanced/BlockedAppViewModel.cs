/*
 * Represents one blocked app with two toggles: one for shortcuts and one for the assistant. Any
 * real change to a toggle is saved at once through the blacklist handler. If both toggles end up
 * off, the app is removed from the blacklist. Otherwise the entry is updated with the new pair of
 * flags. Statistics events are sent by comparing the toggles with the flags the ProcessInfo held
 * at construction. Equality follows the ProcessInfo, so a freshly built instance can find an
 * existing one in a collection.
 */
using DeepL.Models.Statistics.Domain;
using DeepL.Utilities.Blacklist;
using DeepL.ViewModels.Helper;
using DeepL.Utilities;
using DeepL.Utilities.Events;

namespace DeepL.ViewModels.Preferences.Advanced;

internal class BlockedAppViewModel : ViewModelBase, IBlockedAppViewModel
{
    private readonly IProcessBlacklistHandling processBlacklistHandling;
    private readonly IEventPublisher eventPublisher;
    /// <summary>
    /// Toggle state starts from the ProcessInfo flags. Later changes live only in these fields,
    /// while ProcessInfo keeps its original values.
    /// </summary>
    private bool isForShortcuts;
    private bool isForAssistant;

    public BlockedAppViewModel(ProcessInfo processInfo, IProcessBlacklistHandling processBlacklistHandling, IEventPublisher eventPublisher)
    {
        this.processBlacklistHandling = processBlacklistHandling;
        this.eventPublisher = eventPublisher;
        ProcessInfo = processInfo;
        isForShortcuts = ProcessInfo.AppliesToShortcuts;
        isForAssistant = ProcessInfo.AppliesToAssistant;
    }

    public ProcessInfo ProcessInfo { get; }

    /// <summary>
    /// Spaces are stripped so the name can be embedded in the automation ids below.
    /// </summary>
    public string AppName => ProcessInfo.DisplayName?.Replace(" ", string.Empty) ?? string.Empty;
    public string AppNameAutomationId => $"PreferencesWindow_Advanced_BlockedApps_{AppName}_Item_TextBlock";
    public string ShortcutToggleAutomationId => $"PreferencesWindow_Advanced_BlockedApps_{AppName}_Item_Shortcut_ToggleButton";
    public string AssistantToggleAutomationId => $"PreferencesWindow_Advanced_BlockedApps_{AppName}_Item_Assistant_ToggleButton";
    public string DeleteAppAutomationId => $"PreferencesWindow_Advanced_BlockedApps_{AppName}_Item_DeleteButton";

    public bool IsForShortcuts
    {
        get => isForShortcuts;
        set
        {
            // SaveChange runs only when the value really changed, so setting the same value again
            // neither writes nor publishes anything.
            if (SetAndRaisePropertyChanged(ref isForShortcuts, value))
            {
                SaveChange();
            }
        }
    }

    public bool IsForAssistant
    {
        get => isForAssistant;
        set
        {
            if (SetAndRaisePropertyChanged(ref isForAssistant, value))
            {
                SaveChange();
            }
        }
    }

    /// <summary>
    /// Example: if the app started with both flags on and the assistant toggle is switched off, the
    /// else branch runs. One Removal/ClipboardUpload event is published, no List event is sent, and
    /// the entry is updated with shortcuts on and assistant off.
    /// </summary>
    private void SaveChange()
    {
        if (!isForAssistant && !isForShortcuts)
        {
            // Once both toggles are off, only the removals can have changed, so no List statistic
            // is needed before the entry leaves the blacklist.
            SendStatisticForAppRemovalFromList();
            processBlacklistHandling.RemoveProcessFromBlacklist(ProcessInfo);
        }
        else
        {
            SendStatisticForAppRemovalFromList();
            SendStatisticForAppUsageChange();
            processBlacklistHandling.UpdateProcessInBlacklist(ProcessInfo, isForShortcuts, isForAssistant);
        }
    }

    /// <summary>
    /// Publishes a Removal event for each scenario that the original ProcessInfo covered but whose
    /// toggle is now off. ClipboardUpload matches the assistant toggle and Translation the shortcut
    /// toggle.
    /// </summary>
    private void SendStatisticForAppRemovalFromList()
    {
        if (ProcessInfo.AppliesToAssistant && !IsForAssistant)
        {
            eventPublisher.Publish(new ExcludedApplicationStatistic(ProcessInfo.DisplayName ?? "", ExcludedApplicationStatisticKind.Removal, ExcludedApplicationStatisticForScenario.ClipboardUpload));
        }
        if (ProcessInfo.AppliesToShortcuts && !IsForShortcuts)
        {
            eventPublisher.Publish(new ExcludedApplicationStatistic(ProcessInfo.DisplayName ?? "", ExcludedApplicationStatisticKind.Removal, ExcludedApplicationStatisticForScenario.Translation));
        }
    }

    /// <summary>
    /// The reverse of the removal check: a List event is published for each scenario that the
    /// original ProcessInfo did not cover but whose toggle is now on.
    /// </summary>
    private void SendStatisticForAppUsageChange()
    {
        if (!ProcessInfo.AppliesToAssistant && IsForAssistant)
        {
            eventPublisher.Publish(new ExcludedApplicationStatistic(ProcessInfo.DisplayName ?? "", ExcludedApplicationStatisticKind.List, ExcludedApplicationStatisticForScenario.ClipboardUpload));
        }
        if (!ProcessInfo.AppliesToShortcuts && IsForShortcuts)
        {
            eventPublisher.Publish(new ExcludedApplicationStatistic(ProcessInfo.DisplayName ?? "", ExcludedApplicationStatisticKind.List, ExcludedApplicationStatisticForScenario.Translation));
        }
    }

    /// <summary>
    /// Equality and the hash code both come from ProcessInfo alone, which keeps them consistent in
    /// hashed collections. It also lets Remove and AddDistinct in the list view model match a new
    /// instance against an existing one.
    /// </summary>
    public override bool Equals(object? obj)
    {
        return obj is BlockedAppViewModel other && ProcessInfo.Equals(other.ProcessInfo);
    }

    public override int GetHashCode()
    {
        return ProcessInfo.GetHashCode();
    }
}
