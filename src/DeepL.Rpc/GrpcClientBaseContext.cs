/*
 * Shared plumbing handed to each gRPC client: the clock, request metadata, logger, and factories
 * for channel observers and logging interceptors. Both factories derive a logging severity from
 * the url's path and query through the url logging filter. A url therefore gets the same severity
 * for its channel and its interceptor.
 */
using DeepL.Rpc.Channel;
using DeepL.Rpc.Interceptors;
using DeepL.Utilities;
using DeepL.Utilities.DI;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Url;
using Grpc.Core.Interceptors;

namespace DeepL.Rpc;

internal sealed class GrpcClientBaseContext : IGrpcClientBaseContext, ITransient
{
    // The channel's HttpClient does not time out: every call carries its own deadline (GrpcClientBase.GetDeadline),
    // and a voice stream stays open as long as the session.
    private static readonly TimeSpan channelTimeout = System.Threading.Timeout.InfiniteTimeSpan;

    /// <summary>
    /// Lazy delays creating the metadata provider until MetadataProvider is first read. Later reads
    /// return that same instance.
    /// </summary>
    private readonly Lazy<IMetadataProvider> metadataProvider;
    private readonly Func<Severity, GrpcLoggingInterceptor> loggingInterceptorFactory;
    private readonly Func<IUrl, IChannelUrlProvider> channelUrlProviderFactory;
    private readonly Func<IChannelUrlProvider, TimeSpan, Severity, IChannelObserver> channelObserverFactory;
    private readonly IUrlLoggingFilter urlLoggingFilter;

    public GrpcClientBaseContext(
        IDateTimeSource dateTimeSource,
        Lazy<IMetadataProvider> metadataProvider,
        Func<Severity, GrpcLoggingInterceptor> loggingInterceptorFactory,
        Func<IUrl, IChannelUrlProvider> channelUrlProviderFactory,
        Func<IChannelUrlProvider, TimeSpan, Severity, IChannelObserver> channelObserverFactory,
        ILogger logger,
        IUrlLoggingFilter urlLoggingFilter)
    {
        DateTimeSource = dateTimeSource;
        this.metadataProvider = metadataProvider;
        this.loggingInterceptorFactory = loggingInterceptorFactory;
        this.channelUrlProviderFactory = channelUrlProviderFactory;
        this.channelObserverFactory = channelObserverFactory;
        Logger = logger;
        this.urlLoggingFilter = urlLoggingFilter;
    }

    public IDateTimeSource DateTimeSource { get; }

    public IMetadataProvider MetadataProvider => metadataProvider.Value;

    public ILogger Logger { get; }

    /// <summary>
    /// The url becomes a url provider, and the observer is built from it with the infinite timeout
    /// and the url's severity.
    /// </summary>
    public IChannelObserver CreateChannelObserver(IUrl url)
        => channelObserverFactory(channelUrlProviderFactory(url), channelTimeout, DetermineSeverity(url));

    public Interceptor CreateLoggingInterceptor(IUrl url) => loggingInterceptorFactory(DetermineSeverity(url));

    /// <summary>
    /// The query string is part of the matched text, so two urls with the same path can get
    /// different severities.
    /// </summary>
    private Severity DetermineSeverity(IUrl url) => urlLoggingFilter.DetermineSeverity(url.FullPathWithQuery);
}
