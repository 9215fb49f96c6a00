namespace DeepL.Models.Statistics;

// Fills a part of a statistic's ClientInformation from its source before the statistic is sent.
public interface IStatisticEnricher
{
    void Enrich(Statistic statistic);
}
