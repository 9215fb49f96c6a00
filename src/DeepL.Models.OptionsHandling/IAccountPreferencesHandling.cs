namespace DeepL.Models.OptionsHandling;

/// <summary>
/// Holds account preferences. ActiveGlossaryId is read-only through this interface.
/// </summary>
public interface IAccountPreferencesHandling
{
    bool HasInactiveSubscriptionWindowBeenShown { get; set; }

    // Guid.Empty: no glossary
    Guid ActiveGlossaryId { get; }
}
