/*
 * Reads and edits the stored variant overrides. Load turns every stored entry into an
 * IAbExperimentOverwrite through the factory. Overwrite replaces the entry for a name and saves.
 * Reset drops the entry. Each method locks the repository object, so these methods never
 * interleave on the shared Overrides list.
 */
using DeepL.Models.ABExperimentation;
using DeepL.Utilities.ABExperimentation;

namespace DeepL.Persistence.ABExperimentation;

internal sealed class AbExperimentationOverwritePersistence : IAbExperimentationOverwritePersistence
{
    private readonly IAbExperimentationOverridesRepository repository;
    private readonly Func<string, int, AbVariant, IAbExperimentOverwrite> overwriteFactory;

    public AbExperimentationOverwritePersistence(
        IAbExperimentationOverridesRepository repository,
        Func<string, int, AbVariant, IAbExperimentOverwrite> overwriteFactory)
    {
        this.repository = repository;
        this.overwriteFactory = overwriteFactory;
    }

    public IReadOnlyList<IAbExperimentOverwrite> Load()
    {
        // ToList runs inside the lock, so the result is copied before another of these methods can
        // change the list.
        lock (repository)
        {
            return repository.Entity.Overrides
                             .Select(entity => overwriteFactory(entity.ExperimentName, entity.Id, entity.Variant))
                             .ToList();
        }
    }

    public void Overwrite(string experimentName, int id, AbVariant variant)
    {
        lock (repository)
        {
            // Removing first keeps one entry per experiment name; overriding "X" twice leaves only
            // the second variant.
            repository.Entity.Overrides.RemoveAll(entity => entity.ExperimentName == experimentName);
            repository.Entity.Overrides.Add(new AbExperimentOverwriteEntity { ExperimentName = experimentName, Id = id, Variant = variant });
            repository.Save();
        }
    }

    public void Reset(string experimentName)
    {
        lock (repository)
        {
            // Saves only when an entry was removed, so resetting a name with no override writes
            // nothing.
            if (repository.Entity.Overrides.RemoveAll(entity => entity.ExperimentName == experimentName) > 0)
                repository.Save();
        }
    }
}
