/*
 * Adds the given app version as the windows_app_version query parameter to page URLs built by the
 * route configurations.
 */
using DeepL.Utilities.Url;

namespace DeepL.ViewModels.Routing;

internal sealed class AppVersionQuery : UrlQuery
{
    private const string appVersionParameterName = "windows_app_version";

    public AppVersionQuery(string appVersion)
    {
        AddParameter(appVersionParameterName, appVersion);
    }
}
