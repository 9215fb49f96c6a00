using DeepL.Models.ABExperimentation;
using DeepL.Models.Statistics;
using DeepL.Utilities.DI;
using DeepL.Utilities.Events;
using DeepL.Utilities.Logging;

namespace DeepL.ViewModels.Statistics;

// Sends every statistic published on the event bus (those that should be sent) through the statistic sender.
internal sealed class StatisticHub : IContainerInstance, IDisposable
{
    private readonly IStatisticSender statisticSender;
    private readonly ILogger logger;
    private readonly IDisposable subscription;

    // abManageExperiments: taken as the container passes it; the experiments reach each statistic through
    // the AbExperimentationEnricher.
    public StatisticHub(IEventObserver eventObserver,
        IStatisticSenderFactory statisticSenderFactory,
        ILogger logger,
        IAbManageExperiments abManageExperiments)
    {
        this.logger = logger;
        statisticSender = statisticSenderFactory.Create();
        subscription = eventObserver.Observe<Statistic>().Subscribe(Send);
    }

    public void FlushBufferedStatistics() => statisticSender.FlushBufferedStatistics();

    private void Send(Statistic statistic)
    {
        if (!statistic.ShouldBeSent)
        {
            logger.Debug("Statistic {Statistic} is not to be sent", statistic);
            return;
        }

        try
        {
            logger.Debug("Sending statistic {Statistic}", statistic);
            statisticSender.SendStatistic(statistic);
        }
        catch (Exception exception)
        {
            logger.Warning("Statistic {Statistic} could not be sent: {Exception}", statistic, exception);
        }
    }

    public void Dispose() => subscription.Dispose();
}
