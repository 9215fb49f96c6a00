/*
 * Supplies fixed OpenTelemetry export settings, reading only the endpoint from app settings.
 */
using System;
using DeepL.Utilities.DI;
using DeepL.Utilities.Performance;
using DeepL.ViewModels.Settings;


namespace DeepL.ViewModels.Performance;

internal class OpenTelemetryConfiguration : IOpenTelemetryConfiguration, IContainerInstance
{
    private const string defaultTelemetryRoute = "https://telemetry.example/";
    public int BatchSize { get; } = 512;
    public Uri Endpoint { get; }
    public string ServiceName { get; } = "WindowsApp";
    public string[] FilteredHttpRequestUris { get; } = { "https://YOUR_SENTRY_ORG_ID.ingest.de.sentry.io", "https://sentry.io", "https://errors.example", "https://dc.services.visualstudio.com/v2/track" };

    public OpenTelemetryConfiguration(ISettings settings)
    {
        // A null, empty or whitespace-only route falls back to the default; any other value must
        // parse as an absolute URI, or the Uri constructor throws.
        Endpoint = new Uri(string.IsNullOrWhiteSpace(settings.TelemetryRoute) ? defaultTelemetryRoute : settings.TelemetryRoute);
    }
}
