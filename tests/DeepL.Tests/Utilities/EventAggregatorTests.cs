using System;
using System.Collections.Generic;
using DeepL.Utilities.Events;
using DeepL.ViewModels.Messages;
using Xunit;

namespace DeepL.Tests.Utilities;

public class EventAggregatorTests
{
    [Fact]
    public void PublishedMessageReachesTheObserversOfItsTypeOnly()
    {
        IEventAggregator events = new EventAggregator();
        var translateFiles = new List<TranslateFile>();
        var closeApps = new List<CloseApp>();
        // One observer per message type.
        using var a = events.Observe<TranslateFile>().Subscribe(translateFiles.Add);
        using var b = events.Observe<CloseApp>().Subscribe(closeApps.Add);

        var message = new TranslateFile(["a.docx"]);
        events.Publish(message);

        Assert.Same(message, Assert.Single(translateFiles));
        // Delivery goes by message type, so the CloseApp observer gets nothing.
        Assert.Empty(closeApps);
    }
}
