/*
 * Copies the Firefox, Chrome and Edge extension states into a statistic's settings information,
 * translating the detectors' enum into the statistics enum.
 */
using DeepL.Models.Browser.Extensions.Chrome;
using DeepL.Models.Browser.Extensions.Edge;
using DeepL.Models.Browser.Extensions.Firefox;
using DeepL.Models.Statistics;
using DeepL.Utilities.DI;

namespace DeepL.Models.Browser.Extensions;

internal sealed class BrowserExtensionStatisticEnricher(
    IFirefoxExtensionDetector firefoxExtensionDetector,
    IChromeExtensionDetector chromeExtensionDetector,
    IEdgeExtensionDetector edgeExtensionDetector
) : IStatisticEnricher, IContainerInstance
{
    public void Enrich(Statistic statistic)
    {
        // ClientInformation and its SettingsInformation must already be set; the three writes go
        // into that existing object.
        var settingsInformation = statistic.ClientInformation.SettingsInformation;
        // Each property read runs that detector's file checks afresh, so one Enrich call reads all
        // three browsers' files.
        settingsInformation.FirefoxExtensionState = Map(firefoxExtensionDetector.BrowserExtensionState);
        settingsInformation.ChromeExtensionState = Map(chromeExtensionDetector.BrowserExtensionState);
        settingsInformation.EdgeExtensionState = Map(edgeExtensionDetector.BrowserExtensionState);
    }

    /// <summary>
    /// Installed equals Activated and maps the same way; Unspecified and any unnamed value become
    /// Unspecified.
    /// </summary>
    private static BrowserExtensionStatisticState Map(BrowserExtensionState browserExtensionState)
    {
        return browserExtensionState switch
        {
            BrowserExtensionState.Activated => BrowserExtensionStatisticState.Activated,
            BrowserExtensionState.Deactivated => BrowserExtensionStatisticState.Deactivated,
            BrowserExtensionState.NotInstalled => BrowserExtensionStatisticState.NotInstalled,
            _ => BrowserExtensionStatisticState.Unspecified,
        };
    }
}
