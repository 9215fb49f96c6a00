// Stand-in for Statsig (not served): the static feature-gate client, with no network. Every gate is off
// (CheckGate answers false). As in the SDK, a second Initialize before Shutdown fails with an
// InvalidOperationException that says "reinitialize".
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Statsig.Client;

public static class StatsigClient
{
    private static int isInitialized;

    public static Task Initialize(string clientKey, StatsigUser user, StatsigOptions options)
    {
        if (Interlocked.Exchange(ref isInitialized, 1) == 1)
            throw new InvalidOperationException("The Statsig client is already initialized; call Shutdown before you reinitialize it.");

        return Task.CompletedTask;
    }

    public static Task UpdateUser(StatsigUser user) => Task.CompletedTask;

    /// <summary>
    /// Always false here; the Statsig SDK answers from fetched gate values.
    /// </summary>
    public static bool CheckGate(string gateName) => false;

    public static Task Shutdown()
    {
        Interlocked.Exchange(ref isInitialized, 0);
        return Task.CompletedTask;
    }
}
