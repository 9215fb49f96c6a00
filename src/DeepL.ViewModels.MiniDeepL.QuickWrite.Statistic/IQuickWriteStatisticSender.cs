/*
 * Sends Quick Write statistics tagged with the request, source language and write style that
 * callers store in the three Current properties beforehand.
 */
using System.Globalization;
using DeepL.Models.Statistics.Domain;
using DeepL.Models.Write;
using DeepL.ViewModels.ContextualPopup.Display;
using DeepL.ViewModels.MiniDeepL.QuickWrite.Errors;

namespace DeepL.ViewModels.MiniDeepL.QuickWrite.Statistic;

/// <summary>Sends the Quick Write statistics of the current request.</summary>
public interface IQuickWriteStatisticSender
{
    ContextualPopupRequest? CurrentRequest { get; set; }

    CultureInfo? CurrentSourceLanguage { get; set; }

    WriteStyle CurrentWriteStyle { get; set; }

    /// <summary>
    /// Only the action is required; trigger, error and close reason stay Unspecified when a caller
    /// has none to report.
    /// </summary>
    void SendQuickWriteStatistic(
        MiniDeepLQuickWriteStatistic.Action action,
        QuickWriteTrigger trigger = QuickWriteTrigger.Unspecified,
        QuickWriteError error = QuickWriteError.Unspecified,
        QuickWriteCloseReason closeReason = QuickWriteCloseReason.Unspecified);

    void SendQuickWriteCloseStatistic(QuickWriteCloseReason closeReason);
}
