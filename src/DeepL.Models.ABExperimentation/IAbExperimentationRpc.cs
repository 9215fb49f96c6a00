namespace DeepL.Models.ABExperimentation;

// The A/B experimentation server (RouteConfiguration.AbExperimentationUrl).
public interface IAbExperimentationRpc
{
    // The experiments and variants the server assigns to this installation.
    Task<IReadOnlyList<IAbExperiment>> GetExperimentsAsync(Guid instanceId);
}
