/*
 * Keeps the known settings keyed by unique name, guarded by one lock. Registration builds a typed
 * setting with the type mapper's converter and rejects duplicate names. Lookups return null for
 * unknown names.
 */
using DeepL.Models.Configuration.Types;
using DeepL.Utilities.DI;

namespace DeepL.Models.Configuration;

internal sealed class AppConfigurationRegistry : IAppConfigurationRegistry, IContainerInstance
{
    private readonly IAppConfigurationSettingTypeMapper typeMapper;
        
    private readonly object settingsLock = new();
    private readonly IDictionary<string, IAppConfigurationSetting> settings = new Dictionary<string, IAppConfigurationSetting>();

    public IEnumerable<string> RegisteredSettingNames => DetermineRegisteredSettingsNames();

    public AppConfigurationRegistry(IAppConfigurationSettingTypeMapper typeMapper)
    {
        this.typeMapper = typeMapper;
    }

    public IAppConfigurationSetting<T> RegisterAppConfigurationSetting<T>(string uniqueName, T defaultValue, bool showInLog = false, bool isProtectedValue = false, bool settingIsEditableByUser = false)
    {
        // Map throws ArgumentException for unsupported types before anything is added.
        var settingType = (IAppConfigurationSettingType<T>)typeMapper.Map<T>();
        // A protected value is never logged: showInLog true with isProtectedValue true gives
        // ShowInLog false.
        var setting = new AppConfigurationSetting<T>(uniqueName, settingType, defaultValue, showInLog && !isProtectedValue) { IsEditableByUser = settingIsEditableByUser };
        
        AddAppConfigurationSetting(setting);

        return setting;
    }

    public IAppConfigurationSetting? GetAppConfigurationSettingByName(string uniqueName)
    {
        lock (settingsLock) {
            return settings.TryGetValue(uniqueName, out var value) ? value : null;
        }
    }

    public IAppConfigurationSetting<T>? GetAppConfigurationSettingByName<T>(string uniqueName)
    {
        lock (settingsLock) {
            if (settings.TryGetValue(uniqueName, out var value)) {
                // A setting registered under a different type returns null here rather than
                // throwing.
                if (value as IAppConfigurationSetting<T> is { } typedSetting) {
                    return typedSetting;
                }
            }
            return null;
        }
    }


    private void AddAppConfigurationSetting<T>(IAppConfigurationSetting<T> setting)
    {
        lock (settingsLock) {
            // Registering the same name twice throws, whatever the type.
            if (settings.ContainsKey(setting.Name)) {
                throw new ArgumentException($"App configuration setting {setting.Name} is already registered");
            }
            
            settings[setting.Name] = setting;
        }
    }

    private IEnumerable<string> DetermineRegisteredSettingsNames()
    {
        lock (settingsLock) {
            // Returns the dictionary's Keys view, not a copy.
            return settings.Keys;
        }
    }

}
