/*
 * Holds fixed application values shared across the app: cookie and session names, sign-in client
 * settings, a named-pipe server name, a default proxy port and timing intervals.
 */
namespace DeepL.Utilities.Constants;

using System;

public static class AppConstants
{
    public static readonly string AppName = "DeepL";
    public static readonly string AppCookieDomain = ".deepl.com";

    public static readonly string SessionCookieName = "dl_session";

    public static readonly string SessionTokenKeyForGrpcMetadata = "session-id";

    /// <summary>
    /// Unlike the static readonly fields, const values are copied into callers at compile time, so
    /// changing one needs those callers rebuilt.
    /// </summary>
    public const int DefaultProxyPort = 80;

    public static readonly string UserAgentHeaderName = "User-Agent";

    public static readonly string OidcClientId = "windowsApp";
    public static readonly string OidcRedirectUrl = "deepl://app/";
    public static readonly string OidcIssuerName = "WindowsApp";

    public const string NmHostPipeServerName = "DeepL-Windows-NmHost";

    public static readonly int TryDeepLProDays = 30;

    public static readonly TimeSpan PopupCloseGraceTime = TimeSpan.FromMilliseconds(150);
    public static readonly TimeSpan GlossaryMinLoadingInterval = TimeSpan.FromSeconds(5);
}
