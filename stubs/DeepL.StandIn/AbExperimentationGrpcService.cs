// Stand-in server (not the real service): AbExperimentationService.GetExperiments. By default one experiment
// ("stand-in-experiment", id 1) whose variant follows the installation id; a test can set the list served
// (POST /stand-in/experiments).
using System.Linq;
using System.Threading.Tasks;
using DeepL.PB.ABExperimentation;
using Grpc.Core;

namespace DeepL.StandIn;

internal sealed class AbExperimentationGrpcService(StandInState state) : AbExperimentationService.AbExperimentationServiceBase
{
    public override Task<GetExperimentsResponse> GetExperiments(GetExperimentsRequest request, ServerCallContext context) =>
        Task.FromResult(new GetExperimentsResponse
        {
            Experiments =
            {
                state.ExperimentsFor(request.InstanceId).Select(e => new Experiment
                {
                    Id = e.Id,
                    Name = e.Name,
                    Variant = e.Variant == "B" ? ExperimentVariant.B : ExperimentVariant.A,
                    Breakout = e.Breakout
                })
            }
        });
}
