/*
 * Reports which route server is selected: live, test, local or direct.
 */
namespace DeepL.Models.Routing;

public enum RouteServer
{
    Live,
    Test,
    Local,
    Direct,
    Default = Live, // revision skew: SessionManagerConfiguration
}

public interface IServerInformation
{
    RouteServer Server { get; }
}
