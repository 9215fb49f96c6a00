/*
 * Converts between Features members and their InternalValue tags by reflection. ToValue reads the
 * tag of the field named by ToString and returns an empty string if it finds none. ToEnum scans
 * the members and returns the first whose tag matches, or Unspecified if none does.
 */
using System.Linq;
using System.Reflection;
using DeepL.Utilities.Attributes;

namespace DeepL.Models.FeatureUsageHistory
{
    public static class FeaturesExtensions
    {
        public static string ToValue(this Features feature) =>
            feature.GetType().GetField(feature.ToString())?.GetCustomAttributes(typeof(InternalValueAttribute), false) is InternalValueAttribute[] attributes &&
            attributes.Any()
                ? attributes.First().Value
                : string.Empty;

        public static Features ToEnum(this string stringValue)
        {
            var type = typeof(Features);
            foreach (var value in type.GetEnumValues())
            {
                var memInfo = type.GetMember(value.ToString()).First();
                var attribute = memInfo.GetCustomAttribute<InternalValueAttribute>();

                // The match is exact and case-sensitive, so "Settings" gives Unspecified.
                if (attribute != null
                    && attribute.Value == stringValue)
                    return (Features)value;
            }

            return Features.Unspecified;
        }
    }
}
