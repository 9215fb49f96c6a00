using DeepL.Utilities.ABExperimentation;

namespace DeepL.Models.ABExperimentation;

public interface IAbExperimentationOverwritePersistence
{
    IReadOnlyList<IAbExperimentOverwrite> Load();

    // Adds or replaces the overwrite of the experiment and saves.
    void Overwrite(string experimentName, int id, AbVariant variant);

    // Removes the overwrite of the experiment and saves.
    void Reset(string experimentName);
}
