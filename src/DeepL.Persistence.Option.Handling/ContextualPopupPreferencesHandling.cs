/*
 * Keeps LastUsedQuickWriteStyle in the settings file. Each assignment saves the whole file at
 * once, and the value is null until one is stored.
 */
using DeepL.Models.ContextualPopup;
using DeepL.Persistence.Option.Entities;
using DeepL.Utilities.DI;

namespace DeepL.Persistence.Option.Handling;

internal sealed class ContextualPopupPreferencesHandling(IRepository<Options> repository) : IContextualPopupPreferencesHandling, IContainerInstance
{
    public string? LastUsedQuickWriteStyle
    {
        get => repository.Entity.LastUsedQuickWriteStyle;
        set
        {
            repository.Entity.LastUsedQuickWriteStyle = value;
            repository.Save();
        }
    }
}
