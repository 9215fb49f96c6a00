using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

using OpenTelemetry;

namespace DeepL.Utilities.Performance;

/// <summary>
/// Main entry point of the OpenTelemetry exporters.<br/>
/// Relays the exported OTLP activities to generic activity exporters.
/// </summary>
internal class OpenTelemetryActivityExporter : BaseExporter<Activity>
{
    private readonly IList<IActivityExporter> exporters;

    /// <inheritdoc cref="OpenTelemetryActivityExporter"/>
    public OpenTelemetryActivityExporter(IEnumerable<IActivityExporter> exporters)
    {
        // Copied once so the enumerable is not re-evaluated for every exported activity.
        this.exporters = exporters.ToList();
    }

    /// <inheritdoc/>
    public override ExportResult Export(in Batch<Activity> batch)
    {
        bool success = true;

        foreach (var exportedObject in batch)
        {
            foreach (var exporter in exporters)
            {
                // The &= operator does not short-circuit, so every exporter still receives each
                // activity after an earlier export fails.
                success &= exporter.Export(exportedObject);
            }
        }

        return success ? ExportResult.Success : ExportResult.Failure;
    }
}
