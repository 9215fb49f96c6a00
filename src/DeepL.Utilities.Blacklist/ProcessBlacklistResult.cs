namespace DeepL.Utilities.Blacklist;

public enum ProcessBlacklistResult
{
    NotBlacklisted,
    Blacklisted,
    // The process could not be determined (e.g. no foreground process)
    NotValid,
    IsNotBlacklisted = NotBlacklisted,
}
