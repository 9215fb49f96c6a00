/*
 * Contracts for one assistant-specific process check and for the combined check over all of them.
 */
using DeepL.Utilities;

namespace DeepL.Models.Blacklist;

public interface IAssistantBlacklist
{
    bool IsProcessBlacklistedForAssistant(ProcessInfo processInfo);
}

public interface IAssistantBlacklistHandling
{
    bool IsProcessAssistantBlacklisted(ProcessInfo processInfo);
}
