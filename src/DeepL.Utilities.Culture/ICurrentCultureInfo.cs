using System.Globalization;

namespace DeepL.Utilities.Culture;

public interface ICurrentCultureInfo
{
    /// <summary>The culture the app's user interface is shown in.</summary>
    CultureInfo CurrentCulture { get; }

    /// <summary>The operating system's user interface culture, as it was when the app started.</summary>
    CultureInfo OsCulture { get; }
}
