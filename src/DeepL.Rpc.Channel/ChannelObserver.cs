using DeepL.Models.Oidc.Api;
using DeepL.Rpc.Http;
using DeepL.Utilities.DI;
using DeepL.Utilities.Logging;
using Grpc.Core;
using Grpc.Net.Client;
using System.Net.Http;

namespace DeepL.Rpc.Channel;

// The channel runs on an HttpClient of the app (proxy, access token, user agent, logging); when that client is
// rebuilt (proxy or user change) the next access opens a new channel on it. Replaced channels are left to their
// running calls.
internal sealed class ChannelObserver : IChannelObserver, ITransient
{
    private readonly IChannelUrlProvider channelUrlProvider;
    private readonly Severity severity;
    private readonly ILogger logger;
    private readonly IHttpClientBuild httpClientBuild;
    private readonly object channelLock = new();

    private GrpcChannel? channel;
    private HttpClient? channelHttpClient;

    public ChannelObserver(
        IChannelUrlProvider channelUrlProvider,
        TimeSpan timeout,
        Severity severity,
        IHttpClientBuilder httpClientBuilder,
        IDeepLUserAgent deepLUserAgent,
        ILogger logger)
    {
        this.channelUrlProvider = channelUrlProvider;
        this.severity = severity;
        this.logger = logger;
        // The common request headers travel as metadata (IMetadataProvider).
        httpClientBuild = httpClientBuilder
            .WithoutCommonRequestHeader()
            .WithTimeout(timeout)
            .WithLogLevel(severity)
            .WithCustomUserAgent(deepLUserAgent.WithOs)
            .Create();
    }

    public ChannelBase Channel
    {
        get
        {
            lock (channelLock)
            {
                var httpClient = httpClientBuild.CurrentHttpClient;
                if (channel is null || !ReferenceEquals(httpClient, channelHttpClient))
                {
                    logger.Log(severity, "Opening gRPC channel to {Address}", channelUrlProvider.Address);
                    channel = GrpcChannel.ForAddress(channelUrlProvider.Address,
                        new GrpcChannelOptions { HttpClient = httpClient, DisposeHttpClient = false });
                    channelHttpClient = httpClient;
                }

                return channel;
            }
        }
    }

    public void Dispose()
    {
        lock (channelLock)
        {
            channel?.Dispose();
            channel = null;
        }
    }
}
