/*
 * Adds no members to IBrowserConfigurationHandling; it only gives one settings store its own type.
 */
namespace DeepL.Models.OptionsHandling;

public interface IWriteConfigurationHandling : IBrowserConfigurationHandling
{
}
