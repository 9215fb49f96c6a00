/*
 * Stored form of one A/B experiment in AbExperiments.json; AbExperimentationPersistence maps it to
 * and from IAbExperiment.
 */
using DeepL.Utilities.ABExperimentation;

namespace DeepL.Persistence.ABExperimentation;

public sealed class AbExperimentEntity
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public AbVariant Variant { get; set; }
    public int Breakout { get; set; }
}
