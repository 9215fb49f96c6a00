/*
 * Read-only view of one experiment: id, name, variant in use, breakout, and whether web or app
 * code applies it.
 */
using DeepL.Utilities.ABExperimentation;

namespace DeepL.Models.ABExperimentation;

public interface IAbExperiment
{
    int Id { get; }
    string Name { get; }
    AbVariant Variant { get; }
    int Breakout { get; }
    AbExperimentType Type { get; }
}
