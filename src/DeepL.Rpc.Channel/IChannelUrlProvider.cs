namespace DeepL.Rpc.Channel;

// The address a gRPC channel connects to.
public interface IChannelUrlProvider
{
    Uri Address { get; }
}
