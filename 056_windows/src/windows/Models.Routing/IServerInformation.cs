namespace DeepL.Models.Routing;

public enum RouteServer
{
    Live,
    Test,
    Local,
    Direct,
}

public interface IServerInformation
{
    RouteServer Server { get; }
}
