/*
 * Key/value store of the text translator web app, adding no members to
 * IBrowserConfigurationHandling.
 */
namespace DeepL.Models.OptionsHandling;

public interface ITextTranslatorConfigurationHandling : IBrowserConfigurationHandling
{
}
