using DeepL.Models.Statistics;
using DeepL.Utilities.DI;
using DeepL.Utilities.UiTest;

namespace DeepL.Rpc.Statistics;

// Sends to the statistics service, or during a UI test to a file the test reads.
internal sealed class StatisticSenderFactory : IStatisticSenderFactory, IContainerInstance
{
    public required IUiTestManager UiTestManager { get; init; }
    public required Func<StatisticSender> RpcFactory { get; init; }
    public required Func<StatisticSenderToFile> FileFactory { get; init; }

    public IStatisticSender Create() => UiTestManager.IsUiTestActive ? FileFactory() : RpcFactory();
}
