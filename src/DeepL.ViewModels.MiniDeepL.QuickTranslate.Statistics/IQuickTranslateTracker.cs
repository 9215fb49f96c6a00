/*
 * Defines the values that describe quick translate telemetry: why the window closed and what
 * started an action. It also defines the tracker contract that records action statistics, close
 * statistics and feature usage. The factory creates one tracker for each popup request, so a view
 * model's statistics stay tied to the request it was built for. The second overload reorders its
 * named arguments and forwards them with a null target language.
 */
using System.Globalization;
using DeepL.Models.FeatureUsageHistory;
using DeepL.Models.Statistics.Domain;
using DeepL.ViewModels.ContextualPopup.Display;

namespace DeepL.ViewModels.MiniDeepL.QuickTranslate.Statistics;

public enum MiniDeepLQuickTranslateCloseReason
{
    Unspecified = 0,
    TextReplaced,
    SignUpOpened,
    TryProOpened,
    LoginOpened,
    TextCopied,
    AppOpened,
    UpgradeOpened
}

/// <summary>
/// Unspecified is the default for actions recorded without a trigger, such as the paste outcome
/// statistics.
/// </summary>
public enum MiniDeepLQuickTranslateTrigger
{
    Unspecified = 0,
    KeyboardShortcut,
    MouseClick
}

internal interface IQuickTranslateTracker
{
    /// <summary>
    /// Optional parameters let callers pass only what applies; copy passes the action and trigger,
    /// while paste success passes just the action.
    /// </summary>
    void RecordQuickTranslateStatistic(
        MiniDeepLQuickTranslateStatistic.Action action,
        CultureInfo? newTargetLanguage = null,
        MiniDeepLQuickTranslateTrigger trigger = MiniDeepLQuickTranslateTrigger.Unspecified,
        MiniDeepLQuickTranslateCloseReason closeReason = MiniDeepLQuickTranslateCloseReason.Unspecified);

    // The same, as callers of a later revision name the arguments.
    void RecordQuickTranslateStatistic(
        MiniDeepLQuickTranslateStatistic.Action action,
        MiniDeepLQuickTranslateCloseReason MiniDeepLQuickTranslateCloseReason,
        MiniDeepLQuickTranslateTrigger MiniDeepLQuickTranslateTrigger) =>
        RecordQuickTranslateStatistic(action, null, MiniDeepLQuickTranslateTrigger, MiniDeepLQuickTranslateCloseReason);

    /// <summary>
    /// Recorded separately from the action statistic; the copy and replace paths call it right
    /// after their success statistic.
    /// </summary>
    void RecordQuickTranslateCloseStatistic(MiniDeepLQuickTranslateCloseReason closeReason);

    void RecordFeatureUsage(Features feature);
}

internal interface IQuickTranslateTrackerFactory
{
    /// <summary>
    /// Each caller passes its own request, so the trackers built by the copy and replace view
    /// models are separate instances.
    /// </summary>
    IQuickTranslateTracker Create(ContextualPopupRequest request);
}
