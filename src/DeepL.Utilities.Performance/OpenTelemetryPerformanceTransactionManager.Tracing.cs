using OpenTelemetry;
using OpenTelemetry.Resources;
using OpenTelemetry.Trace;

namespace DeepL.Utilities.Performance;

internal sealed partial class OpenTelemetryPerformanceTransactionManager
{
    // Traces the program's HttpClient and gRPC calls; finished activities go to the OTLP collector (gRPC, in batches)
    // and, one by one, to the local activity exporters (log, hidden menu).
    private TracerProvider CreateTracerProvider()
    {
        return Sdk.CreateTracerProviderBuilder()
            .SetResourceBuilder(ResourceBuilder.CreateDefault().AddService(configuration.ServiceName))
            .AddHttpClientInstrumentation(ConfigureHttp)
            .AddGrpcClientInstrumentation(ConfigureGrpc)
            .AddOtlpExporter(ConfigureExporter)
            .AddProcessor(new SimpleActivityExportProcessor(exporterFactory()))
            .Build();
    }
}
