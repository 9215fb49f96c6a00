/*
 * Record that backs IAbExperiment, so experiments with equal fields compare equal.
 */
using DeepL.Utilities.ABExperimentation;

namespace DeepL.Models.ABExperimentation;

internal sealed record AbExperiment(int Id, string Name, AbVariant Variant, int Breakout, AbExperimentType Type) : IAbExperiment;
