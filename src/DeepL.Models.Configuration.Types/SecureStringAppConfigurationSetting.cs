/*
 * Converts SecureString settings through the project's string extension methods.
 */
using DeepL.Utilities.Extensions;
using System.Security;

namespace DeepL.Models.Configuration.Types;

internal class SecureStringAppConfigurationSetting : AbstractAppConfigurationSettingType<SecureString>
{
    public static readonly SecureStringAppConfigurationSetting Instance = new();

    public override SecureString ConvertFromStringToType(string text) => text.ToSecureString();

    public override string ConvertToString(SecureString value) => value.ToUnsecureString();
    /// <summary>
    /// One empty SecureString is created per converter instance, and every read of TypeDefault
    /// returns that same object.
    /// </summary>
    public override SecureString TypeDefault { get; } = new();
}
