using DeepL.Models.OptionsHandling;
using DeepL.Utilities.DI;
using DeepL.ViewModels.Translator.Bridge;
using Newtonsoft.Json;

namespace DeepL.ViewModels.Translator;

// Keeps the translator page's state over a restart of the app (kept in the translator's settings until taken back).
internal sealed class TextTranslatorStore(ITextTranslatorConfigurationHandling configurationHandling) : IContainerInstance
{
    private const string storedStateKey = "storedTranslatorState";

    public void Save(TextTranslatorStoreState state) =>
        configurationHandling.Save(storedStateKey, JsonConvert.SerializeObject(state));

    public TextTranslatorStoreState? Take()
    {
        var json = configurationHandling.Load(storedStateKey);
        if (json is null)
        {
            return null;
        }

        configurationHandling.Delete(storedStateKey);
        return JsonConvert.DeserializeObject<TextTranslatorStoreState>(json);
    }
}
