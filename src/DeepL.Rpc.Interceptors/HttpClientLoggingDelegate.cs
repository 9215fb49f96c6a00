/*
 * Wraps the inner handler's send with log lines: the redacted URL before sending, then the status
 * code and elapsed milliseconds after. On failure it logs a warning with the redacted exception
 * text and rethrows. Both outcomes then record the request's trace id in the buffer under the
 * redacted URL.
 */
using System.Net.Http;
using DeepL.Models.Redact;
using DeepL.Models.Routing;
using DeepL.Utilities.DI;
using DeepL.Utilities.Environment;
using DeepL.Utilities.Logging;

namespace DeepL.Rpc.Interceptors;

// Logs every request and its answer (redacted) at the build's log level and keeps its trace id for crash reports;
// request and response bodies only in debug runs or against a non-live server.
internal sealed class HttpClientLoggingDelegate : DelegatingHandler, ITransient
{
    private const string traceIdHeaderName = "X-Trace-ID";

    private readonly Severity severity;
    private readonly ITraceDataBuffer traceDataBuffer;
    private readonly IRedactor redactor;
    private readonly ILogger logger;
    private readonly IRunMode runMode;
    private readonly IServerInformation serverInformation;

    public HttpClientLoggingDelegate(
        HttpMessageHandler innerHandler,
        Severity severity,
        ITraceDataBuffer traceDataBuffer,
        IRedactor redactor,
        ILogger logger,
        IRunMode runMode,
        IServerInformation serverInformation)
        : base(innerHandler)
    {
        this.severity = severity;
        this.traceDataBuffer = traceDataBuffer;
        this.redactor = redactor;
        this.logger = logger;
        this.runMode = runMode;
        this.serverInformation = serverInformation;
    }

    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        // Redacted once and reused for every log line and the trace entry; a request without a URI
        // logs as an empty string.
        var url = redactor.Redact(request.RequestUri?.ToString() ?? string.Empty);
        // gRPC bodies are binary and a streaming call's body never ends: those are not read.
        var isGrpc = request.Content?.Headers.ContentType?.MediaType?.StartsWith("application/grpc", StringComparison.Ordinal) == true;
        // Example: JSON content in a release run against Live gives false, while the same request
        // against any other server gives true. Content of type application/grpc always gives
        // false.
        var logBodies = !isGrpc && (runMode.IsDebug || serverInformation.Server != RouteServer.Live);

        logger.Log(severity, "HTTP {Method} {Url}", request.Method, url);
        // A request without content writes no body line even when bodies are enabled.
        if (logBodies && request.Content is not null)
        {
            logger.Log(severity, "HTTP {Method} {Url} request body: {Body}", request.Method, url,
                redactor.Redact(await request.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false)));
        }

        // Started after the request body is read, so the duration covers only the send.
        var stopwatch = Stopwatch.StartNew();
        try
        {
            var response = await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
            logger.Log(severity, "HTTP {Method} {Url} answered {StatusCode} after {Duration} ms",
                request.Method, url, (int)response.StatusCode, stopwatch.ElapsedMilliseconds);
            // Reading the body here means the caller gets the response only after the whole body
            // has arrived.
            if (logBodies)
            {
                logger.Log(severity, "HTTP {Method} {Url} response body: {Body}", request.Method, url,
                    redactor.Redact(await response.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false)));
            }

            // Done on both success and failure, so a failed request's trace id also reaches crash
            // reports.
            AddTraceData(request, url);
            return response;
        }
        catch (Exception exception)
        {
            // Catches every exception, including cancellation, and rethrows it unchanged after
            // logging.
            logger.Warning("HTTP {Method} {Url} failed after {Duration} ms: {Exception}",
                request.Method, url, stopwatch.ElapsedMilliseconds, redactor.Redact(exception.ToString()));
            AddTraceData(request, url);
            throw;
        }
    }

    // The trace id that the OpenTelemetry HTTP instrumentation put on the request while it was sent.
    private void AddTraceData(HttpRequestMessage request, string url)
    {
        if (request.Headers.TryGetValues(traceIdHeaderName, out var traceIds))
        {
            // If the header holds several values, only the first is kept.
            traceDataBuffer.Add(url, traceIds.First());
        }
    }
}
