// Stand-in for Statsig (not served; no network): the user the gates would be evaluated for. The stand-in
// evaluates no gate (all are off), so the custom IDs are not kept.
namespace Statsig;

public sealed class StatsigUser
{
    public string? UserID { get; set; }

    public void AddCustomID(string idType, string value)
    {
    }
}
