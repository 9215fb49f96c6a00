/*
 * Decides whether a process is blacklisted by asking each injected IProcessBlacklist first and
 * then looking the process up in the user's list in the stored Options entity. Adding, removing
 * and updating change that list in place under blacklistLock. Each edit that takes effect saves
 * the repository, logs and emits a signal on ObserveBlacklistChangeSignals. Entries are matched by
 * ProcessInfo's own Equals, so that type decides which fields identify a program. Each user entry
 * has two flags, one for the shortcuts and one for the assistant.
 */
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using DeepL.Models.Blacklist;
using DeepL.Persistence.Option.Entities;
using DeepL.Utilities;
using DeepL.Utilities.Blacklist;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Logging;

namespace DeepL.Persistence.Option.Handling;

// The programs in which the shortcuts or the assistant do nothing: the built-in blacklists and the user's list.
internal sealed class ProcessBlacklistHandling : IProcessBlacklistHandling, IContainerInstance, IDisposable
{
    /// <summary>
    /// Copied to an array once, so the injected sequence is not enumerated again on every check.
    /// </summary>
    private readonly IProcessBlacklist[] processBlacklists;
    private readonly IRepository<Options> repository;
    private readonly ILogger logger;
    private readonly object blacklistLock = new();
    private readonly Subject<Unit> blacklistChanges = new();

    public ProcessBlacklistHandling(IEnumerable<IProcessBlacklist> processBlacklists, IRepository<Options> repository, ILogger logger)
    {
        this.processBlacklists = processBlacklists.ToArray();
        this.repository = repository;
        this.logger = logger;
    }

    public IObservable<Unit> ObserveBlacklistChangeSignals => blacklistChanges.AsObservable();

    public ProcessBlacklistResult IsProcessBlacklisted(ProcessInfo processInfo, bool allowNullForeground = false, bool checkAssistant = false)
    {
        if (string.IsNullOrEmpty(processInfo.ProcessName))
        {
            // An empty process name is NotValid, unless the caller allows a missing foreground
            // process, in which case it is not blocked.
            return allowNullForeground ? ProcessBlacklistResult.NotBlacklisted : ProcessBlacklistResult.NotValid;
        }

        // Any result from a built-in list other than NotBlacklisted, NotValid included, counts as
        // Blacklisted, whatever the shortcut or assistant flags say.
        if (processBlacklists.Any(blacklist => blacklist.IsProcessBlacklisted(processInfo) != ProcessBlacklistResult.NotBlacklisted))
        {
            return ProcessBlacklistResult.Blacklisted;
        }

        lock (blacklistLock)
        {
            var entry = Blacklist.FirstOrDefault(processInfo.Equals);
            // Only the flag for the feature being asked about counts: an entry with shortcuts true
            // and assistant false blocks shortcuts but gives NotBlacklisted when checkAssistant is
            // true.
            var applies = entry is not null && (checkAssistant ? entry.AppliesToAssistant : entry.AppliesToShortcuts);
            return applies ? ProcessBlacklistResult.Blacklisted : ProcessBlacklistResult.NotBlacklisted;
        }
    }

    public IEnumerable<ProcessInfo> GetProcessBlacklist()
    {
        lock (blacklistLock)
        {
            // Returns a copy taken under the lock, so callers can enumerate it while other threads
            // edit the list.
            return Blacklist.ToList();
        }
    }

    public bool AddProcessToBlacklist(ProcessInfo processInfo)
    {
        lock (blacklistLock)
        {
            if (string.IsNullOrEmpty(processInfo.ProcessName))
            {
                return false;
            }

            // A program already listed gets the features of the new entry in addition.
            var index = Blacklist.IndexOf(processInfo);
            if (index < 0)
            {
                Blacklist.Add(ToEntry(processInfo, processInfo.AppliesToShortcuts, processInfo.AppliesToAssistant));
            }
            else
            {
                var entry = Blacklist[index];
                // Nothing changes when every flag the new entry asks for is already set. For
                // example, existing (shortcuts) plus new (shortcuts) returns false without saving,
                // while existing (shortcuts) plus new (assistant) becomes (shortcuts, assistant).
                if ((entry.AppliesToShortcuts || !processInfo.AppliesToShortcuts) && (entry.AppliesToAssistant || !processInfo.AppliesToAssistant))
                {
                    return false;
                }

                // Keeps the stored entry's process name, display name and file name, and merges
                // only the flags with OR.
                Blacklist[index] = ToEntry(entry, entry.AppliesToShortcuts || processInfo.AppliesToShortcuts, entry.AppliesToAssistant || processInfo.AppliesToAssistant);
            }

            SaveAndSignal("Added {Process} to the blacklist", processInfo);
            return true;
        }
    }

    public bool RemoveProcessFromBlacklist(ProcessInfo processInfo)
    {
        lock (blacklistLock)
        {
            if (!Blacklist.Remove(processInfo))
            {
                return false;
            }

            SaveAndSignal("Removed {Process} from the blacklist", processInfo);
            return true;
        }
    }

    public bool UpdateProcessInBlacklist(ProcessInfo processInfo, bool forShortcuts, bool forAssistant)
    {
        lock (blacklistLock)
        {
            var index = Blacklist.IndexOf(processInfo);
            if (index < 0)
            {
                return false;
            }

            // Replaces both flags outright, so false and false leave an entry that blocks neither
            // feature but stays in the list.
            Blacklist[index] = ToEntry(Blacklist[index], forShortcuts, forAssistant);
            SaveAndSignal("Updated {Process} in the blacklist", processInfo);
            return true;
        }
    }

    private List<ProcessInfo> Blacklist => repository.Entity.ProcessBlacklist;

    /// <summary>
    /// Builds a new entry instead of changing the stored one.
    /// </summary>
    private static ProcessInfo ToEntry(ProcessInfo processInfo, bool forShortcuts, bool forAssistant) =>
        new(processInfo.ProcessName, processInfo.DisplayName, processInfo.FileName, forShortcuts, forAssistant);

    private void SaveAndSignal(string message, ProcessInfo processInfo)
    {
        // Saves before signalling, so a subscriber that reads the list again gets the saved state.
        repository.Save();
        logger.Info(message, processInfo.ProcessName!);
        blacklistChanges.OnNextUnit();
    }

    public void Dispose() => blacklistChanges.Dispose();
}
