namespace DeepL.Models.Configuration;

public interface IAppConfigurationStorage
{
    AppConfigurationSource Source { get; }
    bool CanEditValues { get; }

    // gets value based on storage's internal string representation of value
    object? GetValue(string settingName);

    /// <summary>
    /// True when this storage holds the setting; the first responsible storage is picked.
    /// </summary>
    bool IsResponsible(string settingName);

    // sets value based on storage's internal string representation of value
    bool SetValue(string settingName, object? value);

    bool ClearValue(string settingName);
}
