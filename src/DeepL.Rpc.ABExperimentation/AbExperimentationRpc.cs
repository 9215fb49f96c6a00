/*
 * Fetches the experiments assigned to one installation from the A/B experimentation service over
 * gRPC and turns each into an IAbExperiment through the factory. The call goes through
 * WithRetryTimesAsync, with the context's metadata as headers and a deadline from GetDeadline.
 */
using DeepL.Models.ABExperimentation;
using DeepL.Models.Routing;
using DeepL.PB.ABExperimentation;
using DeepL.Utilities.ABExperimentation;
using DeepL.Utilities.DI;
using Grpc.Core;

namespace DeepL.Rpc.ABExperimentation;

// Asks the A/B experimentation server which experiments and variants it assigns to this installation.
internal sealed class AbExperimentationRpc : GrpcClientBase<AbExperimentationService.AbExperimentationServiceClient>,
    IAbExperimentationRpc, ITransient
{
    private readonly IAbExperimentFactory experimentFactory;
    private readonly IGrpcClientBaseContext context;

    public AbExperimentationRpc(IRouteConfiguration routeConfiguration, IAbExperimentFactory experimentFactory,
        IGrpcClientBaseContext context)
        : base(channel => new AbExperimentationService.AbExperimentationServiceClient(channel),
            routeConfiguration.AbExperimentationUrl, context)
    {
        this.experimentFactory = experimentFactory;
        this.context = context;
        Timeout = TimeSpan.FromSeconds(10);
    }

    public async Task<IReadOnlyList<IAbExperiment>> GetExperimentsAsync(Guid instanceId)
    {
        // The instance id is sent in Guid's default hyphenated text form.
        var response = await WithRetryTimesAsync(() =>
            Client.GetExperimentsAsync(new GetExperimentsRequest { InstanceId = instanceId.ToString() },
                new CallOptions(headers: context.MetadataProvider.Metadata, deadline: GetDeadline())));

        // The result keeps the response's order, one entry per experiment; any variant other than
        // B, including values this client does not know, becomes A.
        return response.Experiments
            .Select(experiment => experimentFactory.Create(
                experiment.Id,
                experiment.Name,
                experiment.Variant == ExperimentVariant.B ? AbVariant.B : AbVariant.A,
                experiment.Breakout))
            .ToList();
    }
}
