/*
 * Converts int settings with int.TryParse, which uses the current culture.
 */
namespace DeepL.Models.Configuration.Types;

internal class IntAppConfigurationSetting : AbstractAppConfigurationSettingType<int>
{
    public static readonly IntAppConfigurationSetting Instance = new();

    public override int TypeDefault => 0;

    public override int ConvertFromStringToType(string text)
    {
        // Unparseable or out-of-range text, such as "abc" or "99999999999", gives 0.
        return int.TryParse(text, out var value) ? value : 0;
    }

    public override string ConvertToString(int value) => value.ToString();
}
