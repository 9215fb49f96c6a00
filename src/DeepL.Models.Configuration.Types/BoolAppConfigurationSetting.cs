/*
 * Converts bool settings using bool.TryParse.
 */
namespace DeepL.Models.Configuration.Types;

internal class BoolAppConfigurationSetting : AbstractAppConfigurationSettingType<bool>
{
    public static readonly BoolAppConfigurationSetting Instance = new();

    public override bool TypeDefault => false;
        
    public override bool ConvertFromStringToType(string text)
    {
        // Text that fails to parse, such as "yes" or "1", yields false, just as "false" does.
        return bool.TryParse(text, out var value) && value;
    }

    public override string ConvertToString(bool value) => value.ToString();
}
