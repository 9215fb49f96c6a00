/*
 * Registers settings by unique name with a typed default and flags. Looks them up by name,
 * optionally checked against an expected type.
 */
namespace DeepL.Models.Configuration;

public interface IAppConfigurationRegistry
{
    IEnumerable<string> RegisteredSettingNames { get; }
    IAppConfigurationSetting<T> RegisterAppConfigurationSetting<T>(string uniqueName, T defaultValue, bool showInLog = false, bool isProtectedValue = false, bool settingIsEditableByUser = false);
    IAppConfigurationSetting? GetAppConfigurationSettingByName(string uniqueName);
    IAppConfigurationSetting<T>? GetAppConfigurationSettingByName<T>(string uniqueName);
}
