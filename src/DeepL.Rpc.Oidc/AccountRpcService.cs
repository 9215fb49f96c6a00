/*
 * Fetches feature settings from an account gRPC service and turns each response into a
 * UserFeatures value through UserFeaturesBuilder. A request either targets the caller, identified
 * by the per-call metadata headers, or names a plan id. Plan results are kept in a per-instance
 * dictionary, so repeating a plan id skips the network, while caller lookups are fetched fresh
 * every time. Each public overload assigns the instance-wide Timeout before building its request,
 * so the most recent assignment is the one in force.
 */
using DeepL.Models.Oidc;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Routing;
using DeepL.PB.Account;
using DeepL.Utilities.Logging;
using Grpc.Core;

namespace DeepL.Rpc.Oidc;

internal sealed class AccountRpcService : GrpcClientBase<AccountService.AccountServiceClient>,
    IAccountRpcService
{
    /// <summary>
    /// Filled only by the plan-id overload and keyed by the exact plan string; nothing here removes
    /// entries, so a plan is fetched at most once per successful lookup for the life of this
    /// instance.
    /// </summary>
    private readonly IDictionary<string, UserFeatures> cachedUserFeatures =
        new Dictionary<string, UserFeatures>();

    /// <summary>
    /// Its Value is read inside the request lambda, so the headers are taken when a request is
    /// built, not when the service is constructed.
    /// </summary>
    private readonly Lazy<IMetadataProvider> metadataProvider;
    private readonly ILogger logger;

    public AccountRpcService(
        Lazy<IMetadataProvider> metadataProvider,
        IRouteConfiguration routeConfiguration,
        IGrpcClientBaseContext context,
        ILogger logger
    ) : base(channel => new AccountService.AccountServiceClient(channel), routeConfiguration.AccountUrl,
        context)
    {
        this.metadataProvider = metadataProvider;
        this.logger = logger;
    }

    /// <summary>
    /// Not cached, because the result depends on whoever the metadata headers identify.
    /// </summary>
    public async Task<UserFeatures> GetUserFeaturesAsync(TimeSpan timeout,
        CancellationToken cancellationToken = default)
    {
        Timeout = timeout;

        logger.Info("Getting user features");
        // WaitForReady makes the call wait for the channel to become ready instead of failing at
        // once, bounded by the deadline and the cancellation token.
        var response = await WithRetryTimesAsync(() =>
            Client.GetUserFeaturesAsync(new GetUserFeaturesRequest
            {
                AppType = AppType.Translator
            }, new CallOptions(headers: metadataProvider.Value.Metadata, cancellationToken: cancellationToken,
                deadline: GetDeadline()).WithWaitForReady(true)));
        logger.Info("Getting user features finished");
        var userFeatures = UserFeaturesBuilder.Create(response);
        logger.Info("Build user features: {UserFeatures}", userFeatures);
        return userFeatures;
    }

    public async Task<UserFeatures> GetUserFeaturesAsync(string planId, TimeSpan timeout,
        CancellationToken cancellationToken = default)
    {
        Timeout = timeout;

        // Example: the first "free" request sends the RPC and stores the result, and a second
        // "free" request returns the stored object. If the request throws, nothing is stored and
        // the next call tries again.
        if (!cachedUserFeatures.TryGetValue(planId, out var cached))
        {
            logger.Info("Getting user features for '{PlanId}'", planId);
            var response = await WithRetryTimesAsync(() =>
                Client.GetUserFeaturesAsync(new GetUserFeaturesRequest
                {
                    AppType = AppType.Translator,
                    PlanId = planId
                }, new CallOptions(headers: metadataProvider.Value.Metadata, cancellationToken: cancellationToken,
                    deadline: GetDeadline()).WithWaitForReady(true)));

            cached = UserFeaturesBuilder.Create(response, planId);
            logger.Info("Getting user features for '{PlanId}' finished", planId);
            cachedUserFeatures[planId] = cached;
        }

        return cached;
    }

    /// <summary>
    /// Shares the plan cache under the fixed key "anonymous", as GetFreeUserFeaturesAsync does
    /// under "free".
    /// </summary>
    public async Task<UserFeatures> GetAnonymousUserFeaturesAsync(TimeSpan timeout,
        CancellationToken cancellationToken = default)
    {
        return await GetUserFeaturesAsync("anonymous", timeout, cancellationToken);
    }

    public async Task<UserFeatures> GetFreeUserFeaturesAsync(TimeSpan timeout,
        CancellationToken cancellationToken = default)
    {
        return await GetUserFeaturesAsync("free", timeout, cancellationToken);
    }
}
