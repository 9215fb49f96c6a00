/*
 * Holds the main window's closing behavior, which can be both read and set.
 */
namespace DeepL.Models.OptionsHandling;

public interface IGeneralPreferencesHandling
{
    ClosingBehavior ClosingBehavior { get; set; }
}
