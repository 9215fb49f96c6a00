/*
 * Key/value store of the document translation web app, adding no members to
 * IBrowserConfigurationHandling.
 */
namespace DeepL.Models.OptionsHandling;

public interface IDocTransConfigurationHandling : IBrowserConfigurationHandling
{
}
