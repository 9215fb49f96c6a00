/*
 * Describes a registered setting. The converter is internal, so only this assembly and its friend
 * test assembly can reach it.
 */
using DeepL.Models.Configuration.Types;

namespace DeepL.Models.Configuration;

public interface IAppConfigurationSetting
{
    bool ShowInLog { get; }
    bool IsEditableByUser { get; }
}

public interface IAppConfigurationSetting<T>: IAppConfigurationSetting
{
    string Name { get; }
    T DefaultValue { get; }

    internal IAppConfigurationSettingType<T> SettingType { get; }
}
