/*
 * Keeps the experiments in AbExperiments.json under the app data directory through the base
 * repository's stream provider and serializer. Load in the constructor reads the file once, when
 * the instance is created.
 */
using DeepL.Models.App;
using DeepL.Utilities.DI;

namespace DeepL.Persistence.ABExperimentation;

internal sealed class AbExperimentationRepository : RepositoryBase<AbExperimentationEntity>, IAbExperimentationRepository, IContainerInstance
{
    private const string fileName = "AbExperiments.json";

    public override AbExperimentationEntity Entity { get; set; } = new();

    public AbExperimentationRepository(
        IAppSpecificPaths appSpecificPaths,
        Func<string, IStreamProvider> streamProviderFactory,
        ISerializer serializer,
        DeepL.Utilities.Logging.ILogger logger
    ) : base(streamProviderFactory(Path.Combine(appSpecificPaths.DeepLAppDataDirectory, fileName)), serializer, logger)
    {
        Load();
    }
}
