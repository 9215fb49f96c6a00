/*
 * Converts a setting's stored text to and from its typed value. The abstract base also serves
 * callers that hold only the untyped interface, by boxing results and casting arguments around the
 * typed methods.
 */
namespace DeepL.Models.Configuration.Types;

internal abstract class AbstractAppConfigurationSettingType<T> : IAppConfigurationSettingType<T>
{
    public abstract T TypeDefault { get; }
    public abstract T ConvertFromStringToType(string text);
    public abstract string ConvertToString(T value);
    
    public object ConvertFromStringToObject(string text)
    {
        return ConvertFromStringToType(text)!;
    }

    public string ConvertToString(object value)
    {
        // Throws InvalidCastException when value is not a T.
        return ConvertToString((T)value);
    }
}

internal interface IAppConfigurationSettingType
{
    object ConvertFromStringToObject(string text);
    string ConvertToString(object value);
}

internal interface IAppConfigurationSettingType<T> : IAppConfigurationSettingType
{
    T ConvertFromStringToType(string text);
    string ConvertToString(T value);
}
