/*
 * Picks the value converter for a setting's value type. Supported types are int, string, bool,
 * SecureString and double, and each call returns a new converter instance. The registry casts the
 * result to the typed interface when a setting is registered.
 */
using System.Security;

namespace DeepL.Models.Configuration.Types;

internal sealed class AppConfigurationSettingTypeMapper : IAppConfigurationSettingTypeMapper
{
    public IAppConfigurationSettingType Map<T>()
    {
        var type = typeof(T);
        if (type is not null) {
            if (type == typeof(int)) {
                return new IntAppConfigurationSetting();
            }
            if (type == typeof(string)) {
                return new StringAppConfigurationSetting();
            }
            if (type == typeof(bool)) {
                return new BoolAppConfigurationSetting();
            }
            if (type == typeof(SecureString)) {
                return new SecureStringAppConfigurationSetting();
            }
            if (type == typeof(double)) {
                return new DoubleAppConfigurationSetting();
            }
        }
        // Any other type lands here, including nullable forms such as int?, because typeof(int?)
        // is not typeof(int).
        throw new ArgumentException($"App setting of type {typeof(T)} currently not supported");
    }
}

// for internal use only to support generics
internal interface IAppConfigurationSettingTypeMapper
{
    IAppConfigurationSettingType Map<T>();
}
