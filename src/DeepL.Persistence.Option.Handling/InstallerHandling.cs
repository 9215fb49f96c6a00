/*
 * Records an update's from and to versions in the stored options as strings and hands them back
 * once: GetAndClearUpdatedVersions parses both, clears both fields and saves, so a second call
 * returns (null, null) until SaveUpdatedVersion runs again.
 */
using DeepL.Models.OptionsHandling;
using DeepL.Persistence.Option.Entities;
using DeepL.Utilities.DI;
using DeepL.Utilities.Logging;
using ZeroInstall.Model;

namespace DeepL.Persistence.Option.Handling;

internal sealed class InstallerHandling(IRepository<Options> repository, ILogger logger) : IInstallerHandling, IContainerInstance
{
    public void SaveUpdatedVersion(ImplementationVersion from, ImplementationVersion to)
    {
        repository.Entity.UpdatedFromVersion = from.ToString();
        repository.Entity.UpdatedToVersion = to.ToString();
        repository.Save();
    }

    public (ImplementationVersion? From, ImplementationVersion? To) GetAndClearUpdatedVersions()
    {
        var options = repository.Entity;
        // The save is skipped only when both fields are null; if just one is set, both are still
        // cleared and saved.
        if (options.UpdatedFromVersion is null && options.UpdatedToVersion is null)
        {
            return (null, null);
        }

        var versions = (ToVersion(options.UpdatedFromVersion), ToVersion(options.UpdatedToVersion));
        options.UpdatedFromVersion = null;
        options.UpdatedToVersion = null;
        repository.Save();
        return versions;
    }

    private ImplementationVersion? ToVersion(string? stored)
    {
        if (Version.TryParse(stored, out var version))
        {
            return new ImplementationVersion(version);
        }

        // A missing or unparsable value turns into null for that side only, and the other side can
        // still parse.
        logger.Warning("Could not read the stored update version '{Version}'", stored ?? string.Empty);
        return null;
    }
}
