/*
 * Chooses the inactivity span after which the session manager switches to a new session id.
 */
using System;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Routing;
using DeepL.Utilities;

namespace DeepL.Models.Session;

public interface ISessionManagerConfiguration
{
    TimeSpan InactiveTimeSpanToTriggerSessionSwitching { get; }
}

internal class SessionManagerConfiguration : ISessionManagerConfiguration
{
    private static readonly TimeSpan defaultSessionIdSwitchInterval = TimeSpan.FromMinutes(30);

    public TimeSpan InactiveTimeSpanToTriggerSessionSwitching { get; }

    public SessionManagerConfiguration(IReadDeveloperOptions readDeveloperOptions, IServerInformation serverInformation)
    {
        // The default route server uses the fixed 30 minutes, and any other server takes the
        // interval from the developer options.
        InactiveTimeSpanToTriggerSessionSwitching =
            serverInformation.Server is RouteServer.Default
                ? defaultSessionIdSwitchInterval
                : readDeveloperOptions.SessionIdUpdateInterval;
    }
}
