using DeepL.Utilities.ABExperimentation;

namespace DeepL.Models.ABExperimentation;

// A variant forced for an experiment (hidden menu, UI test) with the experiment's id (-1 when unknown).
public interface IAbExperimentOverwrite
{
    /// <summary>
    /// Identifies the overwritten experiment, since Id can be -1 when unknown.
    /// </summary>
    string ExperimentName { get; }
    int Id { get; }
    AbVariant Variant { get; }
}
