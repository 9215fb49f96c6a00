/*
 * Converts double settings with invariant culture in both directions, so "1.5" reads as 1.5
 * whatever the machine locale is.
 */
using System.Globalization;

namespace DeepL.Models.Configuration.Types;

/// <summary>
/// Supports double-values using InvariantCulture, i.e. <code>.</code> as decimal separator
/// </summary>
internal class DoubleAppConfigurationSetting : AbstractAppConfigurationSettingType<double>
{
    public static readonly IntAppConfigurationSetting Instance = new();

    public override double TypeDefault => 0.0;

    public override double ConvertFromStringToType(string text) {
        try {
            return double.Parse(text, CultureInfo.InvariantCulture);
        } catch {
            // Any parse failure, such as "abc", an empty string or null, falls back to 0.0.
            return TypeDefault;
        }
    }

    public override string ConvertToString(double value) => value.ToString(CultureInfo.InvariantCulture);
}
