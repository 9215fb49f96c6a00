/*
 * Configuration storage that stores nothing: saves and deletes are discarded, every load returns
 * null and every key reports as absent.
 */
using DeepL.Models.OptionsHandling;


namespace DeepL.ViewModels.Browser
{
    public sealed class EmptyBrowserConfigurationHandling : IEmptyBrowserConfigurationHandling
    {
        public void Save(string key, string value)
        {
        }

        public string? Load(string key)
        {
            return null;
        }

        public void Delete(string key)
        {
        }

        public bool Exists(string key)
        {
            return false;
        }
    }
}
