/*
 * Describes settings state for the user-chosen culture, the cultures offered for selection, and
 * whether the operating system culture applies.
 */
using System.Globalization;

namespace DeepL.ViewModels.Localization;

public interface ICultureInfoSettingsViewModel
{
    CultureInfo UserSelectedCultureInfo { get; set; }

    IEnumerable<CultureInfo> AvailableCultureInfosForUserSelection { get; }

    bool IsOperatingSystemCultureInfoChosen { get; }
}
