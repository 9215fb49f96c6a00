/*
 * Builds experiments as AbExperiment records; the type is Web unless the caller marks it
 * InExperimentAppCode.
 */
using DeepL.Utilities.ABExperimentation;

namespace DeepL.Models.ABExperimentation;

internal sealed class AbExperimentFactory : IAbExperimentFactory
{
    public IAbExperiment Create(int id, string name, AbVariant variant, int breakout, AbExperimentType type = AbExperimentType.Web)
        => new AbExperiment(id, name, variant, breakout, type);
}
