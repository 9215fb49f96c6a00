namespace DeepL.Models.FeatureGates;

/// <summary>
/// Global application wide custom value attribute to define flag-values
/// </summary>
/// <param name="valueName"></param>
[AttributeUsage(AttributeTargets.Field)]
internal sealed class FeatureGateValueAttribute(string valueName) : Attribute
{
    /// <summary>
    /// Field containing the value string
    /// </summary>
    public string Value => valueName;
}
