/*
 * Builds a MiniDeepLQuickWriteStatistic from the request, source language and write style held on
 * this instance and publishes it through the event publisher. Callers set the three Current
 * properties beforehand (the style selection view model updates CurrentWriteStyle when a committed
 * style changes), then call SendQuickWriteStatistic with an action and an optional trigger, error
 * or close reason. Each view-model enum value is translated into the statistic's own enum.
 * SendQuickWriteCloseStatistic is a shortcut for the Close action.
 */
using System.Globalization;
using DeepL.Models.Statistics.Domain;
using DeepL.Models.Write;
using DeepL.Utilities.DI;
using DeepL.Utilities.Events;
using DeepL.ViewModels.ContextualPopup.Display;
using DeepL.ViewModels.MiniDeepL.QuickWrite.Errors;

namespace DeepL.ViewModels.MiniDeepL.QuickWrite.Statistic;

/// <inheritdoc cref="IQuickWriteStatisticSender"/>
internal sealed class QuickWriteStatisticSender : IQuickWriteStatisticSender, IContainerInstance
{
    /// <summary>
    /// Shared context read on every send; a null request gives source length 0 and an empty source
    /// app name.
    /// </summary>
    public ContextualPopupRequest? CurrentRequest { get; set; }
    public CultureInfo? CurrentSourceLanguage { get; set; }
    public WriteStyle CurrentWriteStyle { get; set; }

    private readonly IEventPublisher eventPublisher;

    public QuickWriteStatisticSender(IEventPublisher eventPublisher)
    {
        this.eventPublisher = eventPublisher;
    }

    /// <summary>
    /// Each enum is mapped value by value; any value not listed, Unspecified included, becomes
    /// Unspecified, so a member added later reports as Unspecified.
    /// </summary>
    public void SendQuickWriteStatistic(
        MiniDeepLQuickWriteStatistic.Action action,
        QuickWriteTrigger trigger = QuickWriteTrigger.Unspecified,
        QuickWriteError error = QuickWriteError.Unspecified,
        QuickWriteCloseReason closeReason = QuickWriteCloseReason.Unspecified)
    {
        // Length counts UTF-16 code units of the source text, so a 120-character selection reports
        // 120.
        var statistics = new MiniDeepLQuickWriteStatistic(action, CurrentRequest?.SourceText.Length ?? 0)
        {
            SourceLanguage = CurrentSourceLanguage,
            WriteError = error switch
            {
                QuickWriteError.TechnicalError => MiniDeepLQuickWriteStatistic.Error.TechnicalError,
                QuickWriteError.CharacterLimitReached => MiniDeepLQuickWriteStatistic.Error.CharacterLimitReached,
                QuickWriteError.LanguageNotSupported => MiniDeepLQuickWriteStatistic.Error.LanguageNotSupported,
                QuickWriteError.InvoluntaryLogout => MiniDeepLQuickWriteStatistic.Error.InvoluntaryLogout,
                QuickWriteError.TooManyRequests => MiniDeepLQuickWriteStatistic.Error.TooManyRequests,
                QuickWriteError.QuotaLimitReached => MiniDeepLQuickWriteStatistic.Error.QuotaLimitReached,
                _ => MiniDeepLQuickWriteStatistic.Error.Unspecified
            },
            UserTrigger = trigger switch
            {
                QuickWriteTrigger.KeyboardShortcut => MiniDeepLQuickWriteStatistic.Trigger.KeyboardShortcut,
                QuickWriteTrigger.MouseClick => MiniDeepLQuickWriteStatistic.Trigger.MouseClick,
                _ => MiniDeepLQuickWriteStatistic.Trigger.Unspecified
            },
            SourceApp = CurrentRequest?.SourceAppName ?? string.Empty,
            CloseReason = closeReason switch
            {
                QuickWriteCloseReason.LoginOpened => MiniDeepLQuickWriteStatistic.CloseType.LoginOpened,
                QuickWriteCloseReason.TextCopied => MiniDeepLQuickWriteStatistic.CloseType.TextCopied,
                QuickWriteCloseReason.TextReplaced => MiniDeepLQuickWriteStatistic.CloseType.TextReplaced,
                QuickWriteCloseReason.TryProOpened => MiniDeepLQuickWriteStatistic.CloseType.TryProOpened,
                QuickWriteCloseReason.AppOpened => MiniDeepLQuickWriteStatistic.CloseType.AppOpened,
                QuickWriteCloseReason.SignUpOpened => MiniDeepLQuickWriteStatistic.CloseType.SignUpOpened,
                QuickWriteCloseReason.UpgradeOpened => MiniDeepLQuickWriteStatistic.CloseType.UpgradeOpened,
                _ => MiniDeepLQuickWriteStatistic.CloseType.Unspecified,
            },
            WriteStyleName = CurrentWriteStyle.ToValue()
        };

        // Nothing is kept; each call publishes exactly one event.
        eventPublisher.Publish(statistics);
    }

    /// <summary>
    /// Only the close reason varies; trigger and error stay Unspecified.
    /// </summary>
    public void SendQuickWriteCloseStatistic(QuickWriteCloseReason closeReason) => SendQuickWriteStatistic(
        MiniDeepLQuickWriteStatistic.Action.Close,
        closeReason: closeReason);
}
