/*
 * Contract for a check that reports how, if at all, a process is blacklisted.
 */
using DeepL.Utilities;
using DeepL.Utilities.Blacklist;

namespace DeepL.Models.Blacklist;

public interface IProcessBlacklist
{
    ProcessBlacklistResult IsProcessBlacklisted(ProcessInfo processInfo);
}
