namespace DeepL.Models.ABExperimentation;

// Desktop code that implements an A/B experiment; it asks IAbFlagSystem for the variant of ExperimentName.
public interface IAbExperimentationChooser
{
    string ExperimentName { get; }
}
