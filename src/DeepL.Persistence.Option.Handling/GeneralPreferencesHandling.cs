/*
 * Exposes the stored closing behavior: reads come straight from the Options entity in the
 * repository, and each assignment writes it there and saves at once.
 */
using DeepL.Models.OptionsHandling;
using DeepL.Persistence.Option.Entities;
using DeepL.Utilities.DI;

namespace DeepL.Persistence.Option.Handling;

internal sealed class GeneralPreferencesHandling(IRepository<Options> repository) : IGeneralPreferencesHandling, IContainerInstance
{
    public ClosingBehavior ClosingBehavior
    {
        get => repository.Entity.ClosingBehavior;
        set
        {
            repository.Entity.ClosingBehavior = value;
            repository.Save();
        }
    }
}
