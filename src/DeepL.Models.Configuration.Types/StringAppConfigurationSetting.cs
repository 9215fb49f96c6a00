/*
 * Passes string settings through unchanged in both directions, with an empty string as the type
 * default.
 */
namespace DeepL.Models.Configuration.Types;

internal class StringAppConfigurationSetting : AbstractAppConfigurationSettingType<string>
{
    public static readonly StringAppConfigurationSetting Instance = new();

    public override string TypeDefault => string.Empty;
    public override string? ConvertFromStringToType(string text) => text;
    public override string ConvertToString(string value) => value;
}
