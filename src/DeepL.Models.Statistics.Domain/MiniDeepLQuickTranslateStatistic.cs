/*
 * Records one action in the quick translate window. The action and the source text length are
 * required, and only the first constructor sets the target language. Everything else (source app,
 * languages, target length, error, trigger, close reason) is an optional initializer value with a
 * neutral default.
 */
using System.Globalization;

namespace DeepL.Models.Statistics.Domain;

public class MiniDeepLQuickTranslateStatistic : Statistic
{
    /// <summary>
    /// Action has no Unspecified member, so a default Action value is NudgeShown.
    /// </summary>
    public enum Action
    {
        NudgeShown,
        CopyText,
        ReplaceTextStarted,
        ReplaceTextSuccessful,
        ReplaceTextFailed,
        OpenTargetLanguageSelector,
        ChangeTargetLanguage,
        EditInApp,
        TranslationStarted,
        TranslationSuccessful,
        TranslationCancelled,
        TranslationFailed,
        AnonymousUserLimitReached,
        FreeUserLimitReached,
        ProUserLimitReached,
        CloseWindow,
        InvoluntaryLogoutMessageShown,
        Close, CopyTranslationSuccessful, OpenTargetLanguagePopup, OpeningPage, Paste, PasteFailed,
        PasteOpened, PasteSuccessful, ProTextTooLongForQuickTranslate,
        QuickTranslateShortcutTextTooLongForApp, Replace, SelectTargetLanguage, UseCloseOpenInApp,
        UseErrorLogout, UseErrorSourceTextTooLongFree, UseErrorSourceTextTooLongLoggedOut,
        UseErrorSourceTextTooLongPro, UseTranslationCanceled, UseTranslationFinished,
        UseTranslationSameSourceAndTargetLanguage, UseTranslationStarted,
    }
    public enum Trigger
    {
        Unspecified,
        KeyboardShortcut,
        MouseClick,
        Unknown,
    }
    public enum Error
    {
        Unspecified,
        Generic,
        TextTooLong,
        InvoluntaryLogout,
        TooManyRequests,
        SameSourceAndTargetLanguage,
        QuotaLimitReached,
        None,
    }
    public enum CloseType
    {
        Unspecified,
        TextReplaced,
        SignUpOpened,
        TryProOpened,
        LoginOpened,
        TextCopied,
        AppOpened,
        UpgradeOpened,
        Copy, InputApp, Login, None, OpenDeepLTranslator, SignUp, Trial, Upgrade,
    }

    public MiniDeepLQuickTranslateStatistic(Action userAction, CultureInfo targetLanguage, int sourceTextLength) : base()
    {
        UserAction = userAction;
        TargetLanguage = targetLanguage;
        SourceTextLength = sourceTextLength;
    }

    /// <summary>
    /// TargetLanguage is never assigned here, so it stays null for events built this way.
    /// </summary>
    public MiniDeepLQuickTranslateStatistic(Action userAction, int sourceTextLength) : base()
    {
        UserAction = userAction;
        SourceTextLength = sourceTextLength;
    }

    public Action UserAction { get; }
    public CultureInfo TargetLanguage { get; }
    public string SourceApp { get; init; } = string.Empty;
    public int SourceTextLength { get; }

    /// <summary>
    /// Null means no target text length was supplied.
    /// </summary>
    public int? TargetTextLength { get; init; } = null;
    /// <summary>
    /// Both stay null unless set by an initializer, whereas SourceApp defaults to an empty string.
    /// </summary>
    public CultureInfo NewTargetLanguage { get; init; }
    public CultureInfo SourceLanguage { get; init; }
    /// <summary>
    /// Error, trigger and close reason default to Unspecified; Error.None is a separate value and
    /// is recorded only when set explicitly.
    /// </summary>
    public Error TranslationError { get; init; } = Error.Unspecified;
    public Trigger UserTrigger { get; init; } = Trigger.Unspecified;
    public CloseType CloseReason { get; init; } = CloseType.Unspecified;
}
