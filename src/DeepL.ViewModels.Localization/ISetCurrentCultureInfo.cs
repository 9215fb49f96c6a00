/*
 * Applies a given culture as the current one.
 */
using System.Globalization;

namespace DeepL.ViewModels.Localization;

public interface ISetCurrentCultureInfo
{
    void SetCurrentCulture(CultureInfo culture);
}
