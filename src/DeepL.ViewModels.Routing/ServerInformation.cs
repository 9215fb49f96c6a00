/*
 * Maps the Server setting to a RouteServer once, at construction. A view-model enum mirrors that
 * value for display.
 */
using DeepL.Models.Routing;
using DeepL.Utilities.DI;
using DeepL.ViewModels.Settings;

namespace DeepL.ViewModels.Routing;

public enum RouteServerViewModel
{
    Live,
    Test,
    Local,
    Direct,
    /// <summary>
    /// These aliases share the underlying values of Live and Test, so Prod and Live compare equal.
    /// </summary>
    Prod = Live,
    TestServer = Test
}

public interface IServerInformationViewModel
{
    RouteServerViewModel RouteServerViewModel { get; }
}

internal class ServerInformation : IServerInformation, IServerInformationViewModel
{
    public RouteServer Server { get; }

    public ServerInformation(ISettings settings)
    {
        // The setting is trimmed and lowercased first, so " LIVE " maps to Live. "dev" and any
        // unrecognised value map to Test.
        Server = settings.Server.Trim().ToLowerInvariant() switch
        {
            "live" => RouteServer.Live,
            "test" => RouteServer.Test,
            "dev" => RouteServer.Test,
            "local" => RouteServer.Local,
            "direct" => RouteServer.Direct,
            _ => RouteServer.Test
        };
    }

    public RouteServerViewModel RouteServerViewModel
        => Server switch
        {
            RouteServer.Direct => RouteServerViewModel.Direct,
            RouteServer.Live => RouteServerViewModel.Live,
            RouteServer.Local => RouteServerViewModel.Local,
            _ => RouteServerViewModel.Test
        };
}
