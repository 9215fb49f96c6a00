namespace DeepL.Models.ABExperimentation;

// Web: the variant is applied by the web app (handed over as "releaseGroups");
// InExperimentAppCode: an IAbExperimentationChooser of the desktop code implements the experiment.
public enum AbExperimentType
{
    Web,
    InExperimentAppCode,
}
