// Stand-in server (not the real service): StatisticsService.Push keeps every statistic it receives (as protobuf
// JSON, default values included) so a test can read them back (GET /stand-in/statistics).
using System.Threading.Tasks;
using DeepL.PB.Analytics.Windows;
using Google.Protobuf;
using Grpc.Core;

namespace DeepL.StandIn;

internal sealed class StatisticsGrpcService(StandInState state) : StatisticsService.StatisticsServiceBase
{
    private static readonly JsonFormatter formatter = new(JsonFormatter.Settings.Default.WithFormatDefaultValues(true));

    public override Task<PushResponse> Push(PushRequest request, ServerCallContext context)
    {
        foreach (var statistic in request.Statistics)
        {
            state.AddStatistic(formatter.Format(statistic));
        }

        return Task.FromResult(new PushResponse());
    }
}
