/*
 * Keeps the variant overrides in AbExperimentOverrides.json under the app data directory, read and
 * written by the base repository through the stream provider and serializer.
 */
using DeepL.Models.App;
using DeepL.Utilities.DI;

namespace DeepL.Persistence.ABExperimentation;

internal sealed class AbExperimentationOverridesRepository : RepositoryBase<AbExperimentationOverridesEntity>, IAbExperimentationOverridesRepository, IContainerInstance
{
    private const string fileName = "AbExperimentOverrides.json";

    public override AbExperimentationOverridesEntity Entity { get; set; } = new();

    public AbExperimentationOverridesRepository(
        IAppSpecificPaths appSpecificPaths,
        Func<string, IStreamProvider> streamProviderFactory,
        ISerializer serializer,
        DeepL.Utilities.Logging.ILogger logger
    ) : base(streamProviderFactory(Path.Combine(appSpecificPaths.DeepLAppDataDirectory, fileName)), serializer, logger)
    {
        // Load runs once, when the instance is created, before any caller reads Entity.
        Load();
    }
}
