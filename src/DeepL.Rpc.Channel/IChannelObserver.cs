using Grpc.Core;

namespace DeepL.Rpc.Channel;

// Holds the gRPC channel to one address and replaces it whenever the HttpClient it runs on is replaced.
public interface IChannelObserver : IDisposable
{
    ChannelBase Channel { get; }
}
