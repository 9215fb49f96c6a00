// Stand-in for ZeroInstall.Model (not served): what 0install tells a program it starts, through the
// environment. ZEROINSTALL_FEED_URI holds the feed the running program was started from.
using System;

namespace ZeroInstall.Model;

public static class ZeroInstallEnvironment
{
    public static FeedUri? FeedUri
        => Environment.GetEnvironmentVariable("ZEROINSTALL_FEED_URI") is { Length: > 0 } uriString
            ? new FeedUri(uriString)
            : null;
}
