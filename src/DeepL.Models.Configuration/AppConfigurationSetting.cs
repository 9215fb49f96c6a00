/*
 * Immutable description of one registered setting: its name, its converter, its default value, and
 * whether its value may be logged or edited by the user.
 */
using DeepL.Models.Configuration.Types;

namespace DeepL.Models.Configuration;

internal class AppConfigurationSetting<T> : IAppConfigurationSetting<T>
{
    public string Name { get; }
    public IAppConfigurationSettingType<T> SettingType { get; }
    public bool ShowInLog { get; }
    public bool IsEditableByUser { get; init; }
    public T DefaultValue { get; }

    public AppConfigurationSetting(string name, IAppConfigurationSettingType<T> settingType, T defaultValue, bool allowInLog = false)
    {
        Name = name;
        SettingType = settingType;
        // The registry passes false here for protected values regardless of showInLog.
        ShowInLog = allowInLog;
        DefaultValue = defaultValue;
    }
}
