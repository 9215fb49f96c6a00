/*
 * Builds a full quick-translate statistic from the current popup state, publishes it on the event
 * bus, and forwards feature usage to the feature usage history. Each record reads the target
 * language, the request's source text and app, and the last translation result and error. These
 * come from providers held in Lazy wrappers, so each provider is resolved only when a statistic is
 * first built. Close statistics use the same path with the Close action. If that state has already
 * been disposed, the statistic is dropped with a warning instead of throwing to the caller.
 */
using DeepL.Models.FeatureUsageHistory;
using DeepL.Models.Statistics.Domain;
using DeepL.Utilities.Events;
using DeepL.Utilities.Logging;
using DeepL.ViewModels.MiniDeepL.QuickTranslate.Replace;
using DeepL.ViewModels.MiniDeepL.QuickTranslate.TargetLanguage;
using DeepL.ViewModels.MiniDeepL.QuickTranslate.Translation;
using DeepL.Utilities.DI;

using System.Globalization;

namespace DeepL.ViewModels.MiniDeepL.QuickTranslate.Statistics;

internal sealed class QuickTranslateTracker : IQuickTranslateTracker
{
    public required ILogger Logger { get; init; }
    public required IEventPublisher EventPublisher { get; init; }
    public required Lazy<IQuickTranslateTargetLanguageProvider> QuickTranslateTargetLanguageProvider { get; init; }
    public required Lazy<IQuickTranslateRequestProvider> QuickTranslateRequestProvider { get; init; }
    public required Lazy<IQuickTranslateTranslationProvider> QuickTranslateTranslationProvider { get; init; }
    public required IFeatureUsageHistory FeatureUsageHistory { get; init; }

    public void RecordQuickTranslateStatistic(MiniDeepLQuickTranslateStatistic.Action action, CultureInfo? newTargetLanguage = null,
        MiniDeepLQuickTranslateTrigger trigger = MiniDeepLQuickTranslateTrigger.Unspecified,
        MiniDeepLQuickTranslateCloseReason closeReason = MiniDeepLQuickTranslateCloseReason.Unspecified)
    {
        try
        {
            // Only the target language and the source text length are constructor arguments; every
            // other field is set in the initializer. SourceLanguage and TargetTextLength stay null
            // while there is no translation result, for example when a statistic is recorded
            // before the first translation returns.
            MiniDeepLQuickTranslateStatistic statistic = new(action,
                QuickTranslateTargetLanguageProvider.Value.TargetLanguage, QuickTranslateRequestProvider.Value.Request.SourceText.Length)
            {
                SourceLanguage = QuickTranslateTranslationProvider.Value.LastTextTranslationResult?.SourceLanguage,
                NewTargetLanguage = newTargetLanguage,
                TranslationError = QuickTranslateTranslationProvider.Value.QuickTranslationError switch
                {
                    QuickTranslationError.Generic => MiniDeepLQuickTranslateStatistic.Error.Generic,
                    QuickTranslationError.TextTooLong => MiniDeepLQuickTranslateStatistic.Error.TextTooLong,
                    QuickTranslationError.InvoluntaryLogout => MiniDeepLQuickTranslateStatistic.Error.InvoluntaryLogout,
                    QuickTranslationError.TooManyRequests => MiniDeepLQuickTranslateStatistic.Error.TooManyRequests,
                    QuickTranslationError.SameSourceAndTargetLanguage => MiniDeepLQuickTranslateStatistic.Error.SameSourceAndTargetLanguage,
                    QuickTranslationError.QuotaLimitReached => MiniDeepLQuickTranslateStatistic.Error.QuotaLimitReached,
                    _ => MiniDeepLQuickTranslateStatistic.Error.None
                },
                UserTrigger = trigger switch
                {
                    MiniDeepLQuickTranslateTrigger.KeyboardShortcut => MiniDeepLQuickTranslateStatistic.Trigger.KeyboardShortcut,
                    MiniDeepLQuickTranslateTrigger.MouseClick => MiniDeepLQuickTranslateStatistic.Trigger.MouseClick,
                    _ => MiniDeepLQuickTranslateStatistic.Trigger.Unknown
                },
                SourceApp = QuickTranslateRequestProvider.Value.Request.SourceAppName,
                TargetTextLength = QuickTranslateTranslationProvider.Value.LastTextTranslationResult?.TargetText.Length,
                CloseReason = closeReason switch
                {
                    MiniDeepLQuickTranslateCloseReason.TextReplaced => MiniDeepLQuickTranslateStatistic.CloseType.InputApp,
                    MiniDeepLQuickTranslateCloseReason.SignUpOpened => MiniDeepLQuickTranslateStatistic.CloseType.SignUp,
                    MiniDeepLQuickTranslateCloseReason.TryProOpened => MiniDeepLQuickTranslateStatistic.CloseType.Trial,
                    MiniDeepLQuickTranslateCloseReason.LoginOpened => MiniDeepLQuickTranslateStatistic.CloseType.Login,
                    MiniDeepLQuickTranslateCloseReason.UpgradeOpened => MiniDeepLQuickTranslateStatistic.CloseType.Upgrade,
                    MiniDeepLQuickTranslateCloseReason.TextCopied => MiniDeepLQuickTranslateStatistic.CloseType.Copy,
                    MiniDeepLQuickTranslateCloseReason.AppOpened => MiniDeepLQuickTranslateStatistic.CloseType.OpenDeepLTranslator,
                    _ => MiniDeepLQuickTranslateStatistic.CloseType.None
                }
            };
            EventPublisher.Publish(statistic);
        }
        catch (ObjectDisposedException)
        {
            Logger.Warning("Could not send quick translate statistic due to disposals");
        }
    }

    public void RecordQuickTranslateCloseStatistic(MiniDeepLQuickTranslateCloseReason closeReason)
    {
        // Close statistics carry the close reason. The trigger and the new target language keep
        // their defaults, so the trigger is sent as Unknown.
        RecordQuickTranslateStatistic(MiniDeepLQuickTranslateStatistic.Action.Close, closeReason: closeReason);
    }

    public void RecordFeatureUsage(Features feature)
    {
        // Unlike the onboarding tracker, this one stores usage in the feature usage history.
        FeatureUsageHistory.RecordUsage(feature);
    }
}
