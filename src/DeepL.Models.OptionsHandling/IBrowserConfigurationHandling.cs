namespace DeepL.Models.OptionsHandling;

// The key/value settings a web app keeps through its JavaScript bridge.
public interface IBrowserConfigurationHandling
{
    void Save(string key, string value);

    string? Load(string key);

    void Delete(string key);

    bool Exists(string key);
}
