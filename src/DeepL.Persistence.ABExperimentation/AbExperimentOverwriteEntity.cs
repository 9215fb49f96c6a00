/*
 * Stored form of one manual variant override in AbExperimentOverrides.json, with one entry per
 * experiment name.
 */
using DeepL.Utilities.ABExperimentation;

namespace DeepL.Persistence.ABExperimentation;

public sealed class AbExperimentOverwriteEntity
{
    public string ExperimentName { get; set; } = string.Empty;
    public int Id { get; set; }
    public AbVariant Variant { get; set; }
}
