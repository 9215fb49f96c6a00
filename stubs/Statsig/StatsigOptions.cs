// Stand-in for Statsig (not served; no network): the client options. The stand-in contacts no server, so the
// API base, environment and request timeout have no effect.
namespace Statsig;

public sealed class StatsigOptions
{
    public StatsigOptions(string? apiUrlBase, StatsigEnvironment environment)
    {
    }

    public int ClientRequestTimeoutMs { get; set; }
}
