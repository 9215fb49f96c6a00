/*
 * An event with no fields; it only calls the base constructor.
 */
namespace DeepL.Models.Statistics.Domain;

public class FeatureUsageHistoryStatistic() : Statistic()
{
}
