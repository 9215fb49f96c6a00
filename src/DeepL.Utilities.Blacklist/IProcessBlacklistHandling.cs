/*
 * Checks and edits the process blacklist. ObserveBlacklistChangeSignals carries no data, only
 * Unit, so observers must re-read the list themselves.
 */
using System.Reactive;

namespace DeepL.Utilities.Blacklist;

public interface IProcessBlacklistHandling
{
    IObservable<Unit> ObserveBlacklistChangeSignals { get; }

    // checkAssistant: checks the assistant's blacklist entries instead of the shortcuts' ones
    ProcessBlacklistResult IsProcessBlacklisted(ProcessInfo processInfo, bool allowNullForeground = false, bool checkAssistant = false);

    IEnumerable<ProcessInfo> GetProcessBlacklist();

    bool AddProcessToBlacklist(ProcessInfo processInfo);

    bool RemoveProcessFromBlacklist(ProcessInfo processInfo);

    bool UpdateProcessInBlacklist(ProcessInfo processInfo, bool forShortcuts, bool forAssistant);
}
