using System;
using DeepL.Models.App;
using DeepL.Models.InstanceId;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Registry;
using Xunit;

namespace DeepL.Tests.Models;

public class InstanceIdRepositoryTests
{
    [Fact]
    public void TheIdCreatedOnTheFirstRunIsReadByTheNextRun()
    {
        var registry = new InMemoryRegistry();

        // One InMemoryRegistry shared by both repositories stands for the registry surviving
        // between runs.
        var firstRun = new InstanceIdRepository(registry, NullLogger.Instance, new Lazy<IAppInfo>(() => null!));
        // Id is read before the next run is made, so the first run has stored it by then.
        var firstId = firstRun.Id;
        var nextRun = new InstanceIdRepository(registry, NullLogger.Instance, new Lazy<IAppInfo>(() => null!));

        // Only the run that wrote the id counts it as created on this run.
        Assert.True(firstRun.CreatedOnThisRun);
        Assert.Equal(firstId, nextRun.Id);
        Assert.False(nextRun.CreatedOnThisRun);
    }
}
