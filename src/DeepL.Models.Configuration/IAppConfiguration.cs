namespace DeepL.Models.Configuration;

/// <summary>
/// Public settings API; every member takes a setting name that must already be registered,
/// otherwise ArgumentException.
/// </summary>
public interface IAppConfiguration
{
    // throws ArgumentException if settingName is not registered
    T? GetValue<T>(string settingName);
    
    // throws ArgumentException if settingName is not registered
    object? GetValueObject(string settingName);
    
    // throws ArgumentException if settingName is not registered
    T GetValueOrDefault<T>(string settingName, T defaultValue);

    // throws ArgumentException if settingName is not registered and if specified value type is not the configured setting type
    void SetValue<T>(string settingName, T? value);

    // throws ArgumentException if settingName is not registered
    bool IsReadOnly(string settingName);
    
    // throws ArgumentException if settingName is not registered
    AppConfigurationSource GetSource(string settingName);
    
}
