using DeepL.Rpc;
using DeepL.Rpc.Channel;
using DeepL.Utilities.Url;
using Grpc.Core;
using Grpc.Core.Interceptors;

namespace DeepL.Models.Routing;

// Base of the app's gRPC clients: a client on the channel to the url (renewed with the channel), a per-call
// deadline from Timeout, and retries of calls the server could not take.
public abstract class GrpcClientBase<TClient> : IDisposable
    where TClient : ClientBase<TClient>
{
    private const int defaultRetryTimes = 2;

    private readonly Func<CallInvoker, TClient> createClient;
    private readonly IGrpcClientBaseContext context;
    private readonly IChannelObserver channelObserver;
    private readonly Interceptor loggingInterceptor;
    private readonly object clientLock = new();

    private ChannelBase? clientChannel;
    private TClient? client;

    protected GrpcClientBase(Func<CallInvoker, TClient> createClient, IUrl url, IGrpcClientBaseContext context)
    {
        this.createClient = createClient;
        this.context = context;
        channelObserver = context.CreateChannelObserver(url);
        loggingInterceptor = context.CreateLoggingInterceptor(url);
    }

    // The time each call may take (see GetDeadline).
    protected TimeSpan Timeout { get; set; } = TimeSpan.FromSeconds(30);

    protected TClient Client
    {
        get
        {
            lock (clientLock)
            {
                var channel = channelObserver.Channel;
                if (client is null || !ReferenceEquals(channel, clientChannel))
                {
                    client = createClient(channel.Intercept(loggingInterceptor));
                    clientChannel = channel;
                }

                return client;
            }
        }
    }

    protected DateTime GetDeadline() => context.DateTimeSource.UtcNow.Add(Timeout);

    // Runs the call again (up to retryTimes more times) while the server is unavailable.
    protected async Task<TResponse> WithRetryTimesAsync<TResponse>(Func<AsyncUnaryCall<TResponse>> call,
        int retryTimes = defaultRetryTimes)
    {
        for (var attempt = 0;; attempt++)
        {
            try
            {
                return await call();
            }
            catch (RpcException exception) when (exception.StatusCode == StatusCode.Unavailable && attempt < retryTimes)
            {
                context.Logger.Warning("gRPC call failed ({Status}), retry {Attempt} of {RetryTimes}",
                    exception.Status, attempt + 1, retryTimes);
            }
        }
    }

    public void Dispose() => channelObserver.Dispose();
}
