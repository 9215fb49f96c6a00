/*
 * Converts between the stored experiment entities and IAbExperiment objects. Load builds each
 * experiment through the factory. Save replaces the whole stored list with the given experiments
 * and writes the file.
 */
using DeepL.Models.ABExperimentation;

namespace DeepL.Persistence.ABExperimentation;

internal sealed class AbExperimentationPersistence : IAbExperimentationPersistence
{
    private readonly IAbExperimentationRepository repository;
    private readonly IAbExperimentFactory experimentFactory;

    public AbExperimentationPersistence(IAbExperimentationRepository repository, IAbExperimentFactory experimentFactory)
    {
        this.repository = repository;
        this.experimentFactory = experimentFactory;
    }

    public IReadOnlyList<IAbExperiment> Load()
        => repository.Entity.Experiments
                     .Select(entity => experimentFactory.Create(entity.Id, entity.Name, entity.Variant, entity.Breakout))
                     .ToList();

    public void Save(IReadOnlyList<IAbExperiment> experiments)
    {
        // Assigning a new list drops every stored experiment missing from the argument; an empty
        // argument stores an empty list.
        repository.Entity.Experiments = experiments.Select(experiment => new AbExperimentEntity
        {
            Id = experiment.Id,
            Name = experiment.Name,
            Variant = experiment.Variant,
            Breakout = experiment.Breakout,
        }).ToList();
        repository.Save();
    }
}
