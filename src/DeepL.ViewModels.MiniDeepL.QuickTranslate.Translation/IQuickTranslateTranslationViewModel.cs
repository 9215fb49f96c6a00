/*
 * Translation state and error values, plus the provider contract that the copy and replace view
 * models read the current translation from. The view model contract adds display concerns: a
 * progress indicator, error texts for involuntary logout and quota limits, and retry and
 * logout-acknowledge commands. QuickTranslationError gives the reason when the state is Error.
 */
using System.ComponentModel;
using System.Windows.Input;
using DeepL.Models.Tooling.Features;

namespace DeepL.ViewModels.MiniDeepL.QuickTranslate.Translation;

public enum QuickTranslationError
{
    Unspecified,
    TextTooLong,
    InvoluntaryLogout,
    Generic,
    TooManyRequests,
    SameSourceAndTargetLanguage,
    BlockedForLegalReason,
    QuotaLimitReached
}

/// <summary>
/// Unspecified is the default before any translation has been scheduled.
/// </summary>
public enum QuickTranslationState
{
    Unspecified,
    Preparing,
    Translating,
    TranslationFinished,
    Error
}

public interface IQuickTranslateTranslationProvider : INotifyPropertyChanged
{
    QuickTranslationState QuickTranslationState
    {
        get;
    }

    QuickTranslationError QuickTranslationError
    {
        get;
    }

    /// <summary>
    /// Nullable; the copy and replace view models read its Length without a null check.
    /// </summary>
    string? Translation
    {
        get;
    }

    TextTranslationResult LastTextTranslationResult
    {
        get;
    }

    /// <summary>
    /// Takes the raw source text from the popup request.
    /// </summary>
    void ScheduleFirstTranslation(string sourceText);

    void CancelTranslation();
}

public interface IQuickTranslateTranslationViewModel : IQuickTranslateTranslationProvider, INotifyPropertyChanged
{
    bool ShowTranslatingIndicator
    {
        get;
    }

    string InvoluntaryLogoutMessage
    {
        get;
    }

    string QuotaLimitReachedErrorTitle
    {
        get;
    }

    string QuotaLimitReachedErrorDescription
    {
        get;
    }

    /// <summary>
    /// Retry and logout-acknowledge are the two user responses to an error state exposed here.
    /// </summary>
    ICommand RetryCommand
    {
        get;
    }

    ICommand AcceptInvoluntaryLogoutCommand
    {
        get;
    }
}
