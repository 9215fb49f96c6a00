using DeepL.Utilities.DI;
using DeepL.Utilities.Url;

namespace DeepL.Rpc.Channel;

// A gRPC channel addresses scheme, host and port of the route; the calls bring their own paths.
internal sealed class ChannelUrlProvider : IChannelUrlProvider, ITransient
{
    public ChannelUrlProvider(IUrl url)
    {
        Address = new Uri(new Uri(url.FullPathWithQuery).GetLeftPart(UriPartial.Authority));
    }

    public Uri Address { get; }
}
