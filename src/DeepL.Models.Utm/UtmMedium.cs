/*
 * Lists UTM medium kinds and converts each to its parameter text.
 */
namespace DeepL.Models.Utm;

public enum UtmMedium
{
	Unspecified,
	App,
	Windows,
	MenuApp
}

public static class UtmMediumExtensions
{
	/// <summary>
	/// Unspecified, or any out-of-range cast value, returns an empty string.
	/// </summary>
	public static string ToParameterString(this UtmMedium utmMedium) =>
        utmMedium switch
		{
			UtmMedium.App => "app",
			UtmMedium.Windows => "windows",
			UtmMedium.MenuApp => "menu-app",
			_ => string.Empty
		};
}
