/*
 * Records one action in the quick write window. Only the action and the source text length are
 * required; source app, style name, source language, error, trigger and close reason come through
 * initializers.
 */
using System.Globalization;

namespace DeepL.Models.Statistics.Domain;

public class MiniDeepLQuickWriteStatistic : Statistic
{
    /// <summary>
    /// Action has no Unspecified member, so a default Action value is RewriteStarted.
    /// </summary>
    public enum Action
    {
        RewriteStarted,
        RewriteCancelled,
        RewriteSuccessful,
        RewriteFailed,
        EditInApp,
        CopyText,
        CloseWindow,
        StyleSelectionOpened,
        ResetStyle,
        ApplyStyle,
        ReplaceTextStarted,
        ReplaceTextSuccessful,
        ReplaceTextFailed,
        ProUserLimitReached,
        AnonymousUserLimitReached,
        FreeUserLimitReached,
        InvoluntaryLogoutMessageShown,
        CharacterLimitReachedAnonymous, CharacterLimitReachedFree, Close, ErrorF, LimitReachedPro,
        LoggedOutWithMiniDeepl, OpenInApp, OpenStyles, QuickWriteShortcutTextTooLongForApp,
        ReplaceTextCompleted, ReplaceTextUsed, RewriteC, RewriteF, Rewrite_Unsupported_MaxCharsReached,
        StyleSelectionApply, StyleSelectionReset,
    }
    public enum Trigger
    {
        Unspecified,
        KeyboardShortcut,
        MouseClick,
    }
    public enum Error
    {
        Unspecified,
        TechnicalError,
        CharacterLimitReached,
        LanguageNotSupported,
        InvoluntaryLogout,
        TooManyRequests,
        QuotaLimitReached,
    }
    public enum CloseType
    {
        Unspecified,
        TextReplaced,
        TextCopied,
        TryProOpened,
        LoginOpened,
        AppOpened,
        SignUpOpened,
        UpgradeOpened
    }

    /// <summary>
    /// Takes no target language, unlike the quick translate event.
    /// </summary>
    public MiniDeepLQuickWriteStatistic(Action userAction, int sourceTextLength) : base()
    {
        SourceTextLength = sourceTextLength;
        UserAction = userAction;
    }

    public Action UserAction { get; }
    public string SourceApp { get; init; } = string.Empty;
    public int SourceTextLength { get; }
    /// <summary>
    /// An empty string when no style was set, not null.
    /// </summary>
    public string WriteStyleName { get; init; } = string.Empty;
    /// <summary>
    /// Null unless set by an initializer.
    /// </summary>
    public CultureInfo SourceLanguage { get; init; }
    /// <summary>
    /// These three default to Unspecified, so an event built from the constructor alone reports its
    /// error, trigger and close reason as Unspecified.
    /// </summary>
    public Error WriteError { get; init; } = Error.Unspecified;
    public Trigger UserTrigger { get; init; } = Trigger.Unspecified;
    public CloseType CloseReason { get; init; } = CloseType.Unspecified;
}
