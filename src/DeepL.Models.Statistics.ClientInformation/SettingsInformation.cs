/*
 * Carries each browser extension's state for statistics; a state stays Unspecified, the zero
 * value, until it is set.
 */
namespace DeepL.Models.Statistics.ClientInformation;

public sealed class SettingsInformation
{
    public BrowserExtensionStatisticState FirefoxExtensionState { get; set; }
    public BrowserExtensionStatisticState ChromeExtensionState { get; set; }
    public BrowserExtensionStatisticState EdgeExtensionState { get; set; }
}
