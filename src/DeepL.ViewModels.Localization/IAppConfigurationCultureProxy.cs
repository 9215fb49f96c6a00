/*
 * Exposes a culture taken from the app configuration and whether one is set.
 */
using System.Globalization;

namespace DeepL.ViewModels.Localization;

public interface IAppConfigurationCultureProxy
{
    CultureInfo CultureInfoByAppConfiguration { get; }

    bool HasCultureInfoByAppConfiguration { get; }
}
