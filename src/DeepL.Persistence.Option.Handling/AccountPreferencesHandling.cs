/*
 * Exposes two account-related values of the settings file. The setter saves the whole file right
 * after each change. ActiveGlossaryId is only read here and is Guid.Empty when none is stored.
 */
using DeepL.Models.OptionsHandling;
using DeepL.Persistence.Option.Entities;
using DeepL.Utilities.DI;

namespace DeepL.Persistence.Option.Handling;

internal sealed class AccountPreferencesHandling(IRepository<Options> repository) : IAccountPreferencesHandling, IContainerInstance
{
    public bool HasInactiveSubscriptionWindowBeenShown
    {
        get => repository.Entity.HasInactiveSubscriptionWindowBeenShown;
        set
        {
            repository.Entity.HasInactiveSubscriptionWindowBeenShown = value;
            repository.Save();
        }
    }

    public Guid ActiveGlossaryId => repository.Entity.ActiveGlossaryId;
}
