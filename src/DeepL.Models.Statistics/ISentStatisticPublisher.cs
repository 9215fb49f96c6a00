namespace DeepL.Models.Statistics;

public interface ISentStatisticPublisher
{
    // How many sent statistics are kept.
    int MaxSentStatistics { get; }

    IReadOnlyList<ISentStatistic> SentStatistics { get; }

    IObservable<ISentStatistic> ObserveSentStatistics { get; }
}
