/*
 * Root of AbExperimentOverrides.json: the list of variant overrides, one per experiment.
 */
namespace DeepL.Persistence.ABExperimentation;

public sealed class AbExperimentationOverridesEntity
{
    public List<AbExperimentOverwriteEntity> Overrides { get; set; } = [];
}
