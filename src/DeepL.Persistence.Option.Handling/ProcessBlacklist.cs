using DeepL.Models.Blacklist;
using DeepL.Utilities;
using DeepL.Utilities.Blacklist;
using DeepL.Utilities.DI;

namespace DeepL.Persistence.Option.Handling;

// The built-in entry of the blacklist: the program itself (its own windows are no source for the shortcuts or the assistant).
internal sealed class ProcessBlacklist : IProcessBlacklist, ITransient
{
    private static readonly string OwnProcessName = Process.GetCurrentProcess().ProcessName;

    public ProcessBlacklistResult IsProcessBlacklisted(ProcessInfo processInfo) =>
        string.Equals(processInfo.ProcessName, OwnProcessName, StringComparison.OrdinalIgnoreCase)
            ? ProcessBlacklistResult.Blacklisted
            : ProcessBlacklistResult.NotBlacklisted;
}
