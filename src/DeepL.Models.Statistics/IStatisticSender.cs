namespace DeepL.Models.Statistics;

public interface IStatisticSender
{
    // Enriches and sends the statistic now, without buffering.
    Task SendStatisticImmediatelyAsync(Statistic statistic);
}
