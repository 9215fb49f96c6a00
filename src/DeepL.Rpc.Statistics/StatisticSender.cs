/*
 * Sends statistics to the statistics service over gRPC. Each statistic is first enriched and then
 * converted to a protobuf message. SendStatistic hands that message to a buffer built for this
 * instance, and the buffer later delivers a batch to ReceiveAsync. SendStatisticImmediatelyAsync
 * skips the buffer and pushes a batch of one. After a push, every statistic in the batch is
 * reported to the sent-statistic listener, whether the push succeeded or failed.
 */
using DeepL.Models.Routing;
using DeepL.Models.Statistics;
using DeepL.PB.Analytics.Windows;
using DeepL.Rpc.Statistics.Resilience;
using DeepL.Utilities.DI;
using Grpc.Core;

namespace DeepL.Rpc.Statistics;

// Sends the statistics to the statistics service (Push), in batches collected by its StatisticBuffer.
internal sealed class StatisticSender : GrpcClientBase<StatisticsService.StatisticsServiceClient>,
    IStatisticSender, IStatisticBufferReceiver, IContainerInstance
{
    private readonly ISentStatisticListener sentStatisticListener;
    private readonly WindowsStatisticConverter windowsStatisticConverter;
    private readonly MultiStatisticEnricher multiStatisticEnricher;
    private readonly PushStatisticRetryPolicy pushStatisticRetryPolicy;
    private readonly IGrpcClientBaseContext context;
    private readonly IStatisticBuffer statisticBuffer;

    public StatisticSender(
        IRouteConfiguration routeConfiguration,
        ISentStatisticListener sentStatisticListener,
        WindowsStatisticConverter windowsStatisticConverter,
        MultiStatisticEnricher multiStatisticEnricher,
        PushStatisticRetryPolicy pushStatisticRetryPolicy,
        Func<IStatisticBufferReceiver, IStatisticBuffer> statisticBufferFactory,
        IGrpcClientBaseContext context)
        : base(callInvoker => new StatisticsService.StatisticsServiceClient(callInvoker), routeConfiguration.StatisticsUrl, context)
    {
        this.sentStatisticListener = sentStatisticListener;
        this.windowsStatisticConverter = windowsStatisticConverter;
        this.multiStatisticEnricher = multiStatisticEnricher;
        this.pushStatisticRetryPolicy = pushStatisticRetryPolicy;
        this.context = context;
        // The buffer gets this instance as its receiver, so its flushes come back through
        // ReceiveAsync.
        statisticBuffer = statisticBufferFactory(this);
        Timeout = TimeSpan.FromSeconds(10);
    }

    public void SendStatistic(Statistic statistic) => statisticBuffer.Add(Convert(statistic));

    public Task SendStatisticImmediatelyAsync(Statistic statistic) => ReceiveAsync([Convert(statistic)]);

    public void FlushBufferedStatistics() => statisticBuffer.Flush();

    public async Task ReceiveAsync(IReadOnlyList<WindowsStatistic> statistics)
    {
        var request = new PushRequest { Statistics = { statistics } };
        // Stays Successfully unless an RpcException is caught. Any other exception escapes, and
        // then no statistic in the batch is reported to the listener.
        var response = ISentStatistic.SendResponse.Successfully;
        try
        {
            // The lambda builds its CallOptions on each run, so every attempt the retry policy
            // makes reads fresh metadata and a fresh deadline.
            await pushStatisticRetryPolicy.ExecuteAsync(async () => await Client.PushAsync(request,
                new CallOptions(headers: context.MetadataProvider.Metadata, deadline: GetDeadline())));
        }
        catch (RpcException exception)
        {
            context.Logger.Warning("Pushing {Count} statistics failed: {Status}", statistics.Count, exception.Status);
            response = ISentStatistic.SendResponse.Failed;
        }

        // All statistics in one batch share one outcome. If a push of 30 fails, 30 Failed reports
        // follow.
        foreach (var statistic in statistics)
        {
            sentStatisticListener.OnStatisticSent(statistic, response);
        }
    }

    private WindowsStatistic Convert(Statistic statistic)
    {
        // Enriching changes the statistic in place before conversion, so the added values end up
        // in the message.
        multiStatisticEnricher.Enrich(statistic);
        return windowsStatisticConverter.Convert(statistic);
    }
}
