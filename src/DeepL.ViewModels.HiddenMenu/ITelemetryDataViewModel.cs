/*
 * Holds telemetry entries, a settable string builder and a log text string.
 */
using System.Text;

namespace DeepL.ViewModels.HiddenMenu;

public interface ITelemetryDataViewModel
{
    IEnumerable<TelemetryLocal> Telemetry { get; set; }
    StringBuilder StringBuilder { get; set; }
    string LogData { get; }
}
