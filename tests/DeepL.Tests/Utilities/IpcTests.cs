using System;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using DeepL.Utilities.Events;
using DeepL.Utilities.Ipc;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Messages;
using Xunit;

namespace DeepL.Tests.Utilities;

public class IpcTests
{
    // Stands in for the WPF dispatcher scheduler.
    private sealed class ImmediateMainScheduler : IHaveMainScheduler
    {
        public IScheduler MainScheduler => ImmediateScheduler.Instance;
    }

    private static IpcFacade CreateFacade(string pipeName) =>
        new(new IpcPipeFactory(new IpcPipeConfig(pipeName)), new IpcReaderWriterFactory(), NullLogger.Instance);

    [Fact]
    public async Task SecondInstanceArgumentsArriveAtTheRunningInstanceAsTheSameMessage()
    {
        var pipeName = "deepl-test-" + Guid.NewGuid().ToString("N");
        var events = new EventAggregator();
        using var listener = new IpcListener(CreateFacade(pipeName), new AppIndependentSchedulersOwner(),
            new Lazy<IHaveMainScheduler>(() => new ImmediateMainScheduler()), events);
        var received = events.Observe<InterProcessCallMessage>().FirstAsync().Timeout(TimeSpan.FromSeconds(20)).ToTask();

        listener.StartListening();
        string[] arguments = ["--message=nm-1.json", @"C:\Users\Zoë\My Documents\Bericht ""final"".docx"];
        CreateFacade(pipeName).WriteMessage(new InterProcessCallMessage(arguments));

        Assert.Equal(arguments, (await received).Arguments);
    }
}
