/*
 * Records a local notification event as a topic string and a kind, both required and fixed after
 * construction.
 */
namespace DeepL.Models.Statistics.Domain;

public class LocalNotificationStatistic : Statistic
{
    public string Topic { get; }
    public LocalNotificationStatisticKind Kind { get; }
    public LocalNotificationStatistic(string topic, LocalNotificationStatisticKind kind)
    {
        Topic = topic;
        Kind = kind;
    }
}
