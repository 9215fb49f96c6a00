using DeepL.Utilities.Blacklist;

namespace DeepL.Utilities.Native.ActiveWindow;

// A later name of DeepL.Utilities.Blacklist.ProcessBlacklistResult (what IProcessBlacklistHandling returns),
// under which some callers compare that result.
public static class BlacklistCheckResult
{
    public const ProcessBlacklistResult NotBlacklisted = ProcessBlacklistResult.NotBlacklisted;
}
