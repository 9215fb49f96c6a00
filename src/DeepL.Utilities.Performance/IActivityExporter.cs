using System.Diagnostics;

using OpenTelemetry;

namespace DeepL.Utilities.Performance;

/// <summary>
/// An exporter that receives and serializes an <see cref="Activity"/>, as typically produced by an OTEL tracer.
/// </summary>
public interface IActivityExporter
{
    /// <summary>
    /// Exports a <see cref="Activity"/>.<br/>
    /// Generally, the call is delegated to the correct <see cref="BaseExporter{T}"/>.
    /// </summary>
    /// <param name="activity">The activity to serialize and export.</param>
    public bool Export(Activity activity);
}
