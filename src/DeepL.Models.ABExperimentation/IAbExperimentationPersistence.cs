namespace DeepL.Models.ABExperimentation;

// The experiments of the last server answer, kept between runs.
public interface IAbExperimentationPersistence
{
    IReadOnlyList<IAbExperiment> Load();

    void Save(IReadOnlyList<IAbExperiment> experiments);
}
