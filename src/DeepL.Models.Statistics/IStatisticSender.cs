namespace DeepL.Models.Statistics;

public interface IStatisticSender
{
    // Enriches the statistic now and sends it with the next batch.
    void SendStatistic(Statistic statistic);

    // Enriches and sends the statistic now, without buffering.
    Task SendStatisticImmediatelyAsync(Statistic statistic);

    // Sends the statistics still waiting for their batch (on shutdown).
    void FlushBufferedStatistics();
}
