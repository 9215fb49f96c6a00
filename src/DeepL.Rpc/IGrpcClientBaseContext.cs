using DeepL.Rpc.Channel;
using DeepL.Utilities;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Url;
using Grpc.Core.Interceptors;

namespace DeepL.Rpc;

// What every gRPC client (DeepL.Models.Routing.GrpcClientBase) is built from.
public interface IGrpcClientBaseContext
{
    IDateTimeSource DateTimeSource { get; }

    IMetadataProvider MetadataProvider { get; }

    ILogger Logger { get; }

    // The channel to the url; its calls are logged at the url's logging severity.
    IChannelObserver CreateChannelObserver(IUrl url);

    Interceptor CreateLoggingInterceptor(IUrl url);
}
