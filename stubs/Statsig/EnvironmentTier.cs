// Stand-in for Statsig (not served; no network): the environment tiers.
namespace Statsig;

public enum EnvironmentTier
{
    Production
}
