/*
 * Turns a sent statistic into display-ready values at construction. IsSuccess is true only for the
 * Successfully response, and the timestamp becomes text in the current culture's general date/time
 * format "G".
 */
using DeepL.Models.Statistics;

namespace DeepL.ViewModels.HiddenMenu;

internal class SentStatisticViewModel : ISentStatisticViewModel
{
    public int EventId { get; }
    public string EventName { get; }
    public string Json { get; }
    public bool IsSuccess { get; }
    public string TimestampText { get; }
    public string PageName { get; }

    public SentStatisticViewModel(ISentStatistic sentStatistic)
    {
        EventId = sentStatistic.EventId;
        EventName = sentStatistic.EventName;
        Json = sentStatistic.Json;
        IsSuccess = sentStatistic.Response == ISentStatistic.SendResponse.Successfully;
        TimestampText = sentStatistic.Timestamp.ToString("G");
        PageName = sentStatistic.PageName;
    }
}
