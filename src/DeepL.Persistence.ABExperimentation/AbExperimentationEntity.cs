/*
 * Root of AbExperiments.json: the experiment list, which each save replaces as a whole.
 */
namespace DeepL.Persistence.ABExperimentation;

public sealed class AbExperimentationEntity
{
    public List<AbExperimentEntity> Experiments { get; set; } = [];
}
