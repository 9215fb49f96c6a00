using System.Reflection;

namespace DeepL.Models.Write;

/// <summary>
/// Provides extension methods for converting between WriteStyle enum values and their string representations.
/// </summary>
public static class WriteStyleExtensions
{
    /// <summary>
    /// Converts a WriteStyle enum value to its corresponding string representation.
    /// </summary>
    /// <param name="writeStyle">The WriteStyle enum value to convert.</param>
    /// <returns>The string representation of the WriteStyle, or an empty string if no matching attribute is found.</returns>
    public static string ToValue(this WriteStyle writeStyle)
    {
        // A value not declared in WriteStyle, such as a cast integer, has no matching field.
        // GetField then returns null and the method returns an empty string.
        var fieldInfo = writeStyle.GetType().GetField(writeStyle.ToString());
        if (fieldInfo?.GetCustomAttributes(typeof(WriteStyleValueAttribute), false) is WriteStyleValueAttribute[] { Length: > 0 } attributes)
        {
            return attributes.First().Value;
        }

        return string.Empty;
    }

    /// <summary>
    /// Converts a string value to its corresponding WriteStyle enum value.
    /// </summary>
    /// <param name="stringValue">The string value to convert to a WriteStyle enum.</param>
    /// <returns>The matching WriteStyle enum value, or WriteStyle.Unspecified if no match is found.</returns>
    public static WriteStyle ToEnum(this string stringValue)
    {
        var writeStyleType = typeof(WriteStyle);

        // The comparison is ordinal and case-sensitive, and a null input never matches. If two
        // members share a value, the first one enumerated wins.
        foreach (WriteStyle enumValue in writeStyleType.GetEnumValues())
        {
            var writeStyleValueAttribute = writeStyleType
                .GetMember(enumValue.ToString()).First()
                .GetCustomAttribute<WriteStyleValueAttribute>();

            if (writeStyleValueAttribute != null && writeStyleValueAttribute.Value == stringValue)
            {
                return enumValue;
            }
        }

        return WriteStyle.Unspecified;
    }
}
