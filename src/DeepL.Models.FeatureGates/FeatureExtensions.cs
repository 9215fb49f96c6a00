/*
 * Maps each FeatureGate value to and from the string given by its FeatureGateValue attribute,
 * which is read by reflection on the enum's fields.
 */
using System.Reflection;

namespace DeepL.Models.FeatureGates;

/// <summary>
/// Feature Gate Custom Value Extensions
/// </summary>
public static class FeatureExtensions
{
    
    /// <summary>
    /// Extract Values from the <see cref="FeatureGateValueAttribute"/> attribute decorator Extension
    /// </summary>
    /// <param name="writeStyle"></param>
    /// <returns></returns>
    public static string ToValue(this FeatureGate writeStyle)
    {
        // Looks up the enum field named by the value. Unspecified has no attribute, so it falls
        // through to the empty string.
        if (writeStyle.GetType().GetField(writeStyle.ToString())?.GetCustomAttributes(typeof(FeatureGateValueAttribute), false) is FeatureGateValueAttribute[] { Length: > 0 } attributes)
        {
            return attributes.First().Value;
        }

        return string.Empty;
    }
    
    public static FeatureGate ToEnum(this string stringValue)
    {
        var type = typeof(FeatureGate);
        foreach (FeatureGate enumValue in type.GetEnumValues())
        {
            var valueAttribute = type.GetMember(enumValue.ToString()).First().GetCustomAttribute<FeatureGateValueAttribute>();
            if (valueAttribute is not null && valueAttribute.Value == stringValue)
            {
                return enumValue;
            }
        }
    
        // When no attribute string matches (the comparison is case-sensitive), the result is
        // Unspecified, the enum's zero value.
        return default;
    }
}
