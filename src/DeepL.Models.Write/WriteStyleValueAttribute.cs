namespace DeepL.Models.Write;

/// <summary>
/// Attribute to associate a string value with an enum value.
/// </summary>
/// <param name="valueName">The string value to associate with an enum value.</param>
[AttributeUsage(AttributeTargets.Field)]
internal sealed class WriteStyleValueAttribute(string valueName) : Attribute
{
    /// <summary>
    /// ToEnum matches this string exactly, so keep it unique per member.
    /// </summary>
    public string Value { get; } = valueName;
}
