namespace DeepL.Models.Statistics;

// A statistic as it went over the wire, for the hidden menu's list of sent statistics.
public interface ISentStatistic
{
    int EventId { get; }
    string EventName { get; }
    string PageName { get; }
    string Json { get; }
    DateTimeOffset Timestamp { get; }
    SendResponse Response { get; }

    public enum SendResponse
    {
        Successfully,
        Failed
    }
}
