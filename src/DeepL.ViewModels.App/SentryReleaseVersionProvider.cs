using DeepL.Models.App;
using DeepL.Utilities.Sentry.Logging;

namespace DeepL.ViewModels.App;

// The release Sentry files its reports under: the program's semantic version.
internal sealed class SentryReleaseVersionProvider : ISentryReleaseVersionProvider
{
    private readonly IAppInfo appInfo;

    public SentryReleaseVersionProvider(IAppInfo appInfo)
    {
        this.appInfo = appInfo;
    }

    public string GetReleaseVersion() => appInfo.SemanticVersion;
}
