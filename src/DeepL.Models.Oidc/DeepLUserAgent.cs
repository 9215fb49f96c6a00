/*
 * Builds the user-agent strings from the app name and version, optionally followed by the OS
 * version in parentheses, e.g. "AppName/Version (OsVersion)".
 */
using DeepL.Models.App;
using DeepL.Models.Oidc.Api;
using DeepL.Utilities.Constants;

namespace DeepL.Models.Oidc;

internal class DeepLUserAgent : IDeepLUserAgent
{
    private readonly IAppInfo appInfo;

    /// <inheritdoc/>
    public string WithOs => WithoutOs + " (" + appInfo.OsVersion + ")";

    /// <inheritdoc/>
    public string WithoutOs => $"{AppConstants.AppName}/{appInfo.Version}";

    public DeepLUserAgent(IAppInfo appInfo)
    {
        this.appInfo = appInfo;
    }
}
