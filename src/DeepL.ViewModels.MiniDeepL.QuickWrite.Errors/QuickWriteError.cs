/*
 * Errors the Quick Write page can end in; Unspecified (0) is the default when none is given.
 */
namespace DeepL.ViewModels.MiniDeepL.QuickWrite.Errors;

public enum QuickWriteError
{
    Unspecified = 0,
    TechnicalError,
    CharacterLimitReached,
    LanguageNotSupported,
    InvoluntaryLogout,
    TooManyRequests,
    QuotaLimitReached,
    BlockedForLegalReason
}
