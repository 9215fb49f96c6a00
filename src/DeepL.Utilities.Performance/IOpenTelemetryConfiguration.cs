using System;

namespace DeepL.Utilities.Performance;

/// <summary>
/// The configuration for OpenTelemetry.
/// </summary>
public interface IOpenTelemetryConfiguration
{
    /// <summary>
    /// The batch size of traced transactions to combine for export.
    /// </summary>
    int BatchSize { get; }

    /// <summary>
    /// The URI for sending the request to, or null to request the default from the system.
    /// </summary>
    Uri? Endpoint { get; }

    /// <summary>
    /// A service name to identify the connected service.
    /// </summary>
    string ServiceName { get; }

    /// <summary>
    /// An array of case-sensitive partial strings to exclude a request from being logged.
    /// </summary>
    string[] FilteredHttpRequestUris { get; }
}
