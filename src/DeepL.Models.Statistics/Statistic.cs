using DeepL.Models.Statistics.ClientInformation;

namespace DeepL.Models.Statistics;

// Base of every usage statistic: published through IEventPublisher, filled by the IStatisticEnrichers, then sent.
public abstract class Statistic
{
    protected Statistic()
    {
    }

    public DateTimeOffset Timestamp { get; } = DateTimeOffset.UtcNow;

    public string Name => GetType().Name;

    public StatisticClientInformation ClientInformation { get; } = new();

    public virtual bool ShouldBeSent => true;

    public override string ToString() => Name;
}
