/*
 * Immutable holder for one overwrite: the experiment name, the id stored with it and the variant
 * to force. The constructor's second argument becomes Id and its third becomes Variant.
 */
using DeepL.Utilities.ABExperimentation;

namespace DeepL.Models.ABExperimentation;

internal sealed class AbExperimentOverwrite : IAbExperimentOverwrite
{
    public string ExperimentName { get; }
    public int Id { get; }
    public AbVariant Variant { get; }

    public AbExperimentOverwrite(string experimentName, int choosersAbExperimentalGroup, AbVariant overwriteExperiment)
    {
        ExperimentName = experimentName;
        Id = choosersAbExperimentalGroup;
        Variant = overwriteExperiment;
    }
}
