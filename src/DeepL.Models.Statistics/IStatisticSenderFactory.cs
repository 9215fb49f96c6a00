namespace DeepL.Models.Statistics;

public interface IStatisticSenderFactory
{
    /// <summary>
    /// Returns a sender. Whether calls share one instance depends on the implementation.
    /// </summary>
    IStatisticSender Create();
}
