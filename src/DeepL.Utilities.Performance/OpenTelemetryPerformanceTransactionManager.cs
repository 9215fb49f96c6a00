using System;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Net.Mime;

using DeepL.Utilities.DI;
using DeepL.Utilities.Logging;

using Newtonsoft.Json.Linq;

using OpenTelemetry;
using OpenTelemetry.Exporter;
using OpenTelemetry.Instrumentation.GrpcNetClient;
using OpenTelemetry.Instrumentation.Http;
using OpenTelemetry.Trace;

namespace DeepL.Utilities.Performance;

/// <summary>
/// Orchestrates the OpenTelemetry transaction tracing
/// using a dedicated uniform implementation for different protocols like http rest api and gRPC.
/// </summary>
internal sealed partial class OpenTelemetryPerformanceTransactionManager : IContainerInstance, IDisposable
{
    private readonly TracerProvider tracerProvider;
    private readonly IOpenTelemetryConfiguration configuration;
    private readonly Func<OpenTelemetryActivityExporter> exporterFactory;

    private readonly IUrlLoggingFilter urlLoggingFilter;
    private readonly ILogger logger;

    public OpenTelemetryPerformanceTransactionManager(
        IOpenTelemetryConfiguration configuration,
        Func<OpenTelemetryActivityExporter> exporterFactory,
        ILogger logger,
        IUrlLoggingFilter urlLoggingFilter)
    {
        this.configuration = configuration;
        this.exporterFactory = exporterFactory;
        this.logger = logger;
        this.urlLoggingFilter = urlLoggingFilter;

        tracerProvider = CreateTracerProvider();
    }

    private void ConfigureGrpc(GrpcClientTraceInstrumentationOptions options)
    {
        options.EnrichWithHttpRequestMessage += EnrichRequestWithTraceId;
    }

    private void ConfigureHttp(HttpClientTraceInstrumentationOptions options)
    {
        options.RecordException = true;

        // The request filter in the instrumentation option fields uses a pattern matching
        // of the full request url to either include given requests or to prevent them from being transmitted.

        options.FilterHttpRequestMessage += FilterRequestByUri;

        options.EnrichWithHttpRequestMessage += EnrichRequestWithTraceId;
        options.EnrichWithHttpRequestMessage += EnrichActivityWithJsonMethod;
    }

    private void ConfigureExporter(OtlpExporterOptions options)
    {
        options.Endpoint = configuration.Endpoint;
        options.Protocol = OtlpExportProtocol.Grpc;
        options.BatchExportProcessorOptions.MaxExportBatchSize = configuration.BatchSize;
    }

    /// <summary>
    /// Checks whether the current request shall be filtered and not transmitted.
    /// </summary>
    /// <param name="message">The request message</param>
    /// <returns>True if the request shall be transmitted and not filtered</returns>
    /// <remarks>
    /// Doc: https://github.com/open-telemetry/opentelemetry-dotnet-contrib/blob/main/src/OpenTelemetry.Instrumentation.AspNetCore/README.md
    /// From the docs: The filter function receives an HttpRequest object.
    /// If the filter returns true, the request is traced. If the filter returns false or throws an exception, the request is not traced.
    /// </remarks>
    private bool FilterRequestByUri(HttpRequestMessage message)
    {
        var requestUri = message.RequestUri;

        return requestUri is null
            || !configuration.FilteredHttpRequestUris.Any(filter => requestUri.ToString().Contains(filter));
    }

    /// <summary>
    /// This enrichment allows for better debugging and tracing of technical performance problems.
    /// </summary>
    private void EnrichActivityWithJsonMethod(Activity activity, HttpRequestMessage message)
    {
        var content = message.Content;
        if (content is null) return;

        // Only handle json based requests
        var mediaType = message.Content.Headers.ContentType?.MediaType;
        if (mediaType != MediaTypeNames.Application.Json) return;

        var jsonContent = content.ReadAsStringAsync().Result;
        if (TryDetermineJsonMethodName(jsonContent, out var jsonMethodName))
        {
            activity.AddTag("rpc.method", jsonMethodName);
        }
    }

    private static bool TryDetermineJsonMethodName(string? text, out string methodName)
    {
        try
        {
            if (!string.IsNullOrWhiteSpace(text))
            {
                var json = JObject.Parse(text);

                methodName = json.TryGetValue("method", out var token) ? token.ToString() : string.Empty;
                return true;
            }
        }
        catch (Exception) { }

        methodName = string.Empty;
        return false;
    }

    /// <summary>
    /// This enrichment allows to trace an activity of potentially multiple requests through the log automation
    /// (e.g. Datadog-OTel-Log correlations).
    /// </summary>
    private void EnrichRequestWithTraceId(Activity activity, HttpRequestMessage message)
    {
        var traceId = activity.TraceId.ToString();
        message.Headers.Add("X-Trace-ID", traceId);

        var url = message.RequestUri?.ToString() ?? string.Empty;
        var severity = urlLoggingFilter.DetermineSeverity(url);

        logger.Log(
            severity,
            "HttpRequest-TraceID of '{Uri}' is '{TraceId}'",
            url,
            traceId);
    }

    public void Dispose()
    {
        tracerProvider?.Dispose();
    }
}
