// Stand-in for Statsig (not served; no network): the environment (tier) the client would report.
namespace Statsig;

public sealed class StatsigEnvironment
{
    public StatsigEnvironment(EnvironmentTier tier)
    {
    }
}
