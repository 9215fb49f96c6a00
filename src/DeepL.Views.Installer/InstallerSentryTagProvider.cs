/*
 * Supplies a fixed installer tag, installer=zeroInstall, for Sentry events. The dictionary is
 * built once and the same instance is returned on every call, so a caller's changes to it persist.
 */
using System.Collections.Generic;
using DeepL.Utilities.Sentry.Logging;

namespace DeepL.Views.Installer;

internal class InstallerSentryTagProvider : ISentryEventTagProvider
{
    private readonly IDictionary<string, string> installerTags = new Dictionary<string, string>();

    public InstallerSentryTagProvider()
    {
        installerTags.Add(key: "installer", value: "zeroInstall");
    }

    public IDictionary<string, string> GetTagsForSentryEvent()
    {
        return installerTags;
    }
}
