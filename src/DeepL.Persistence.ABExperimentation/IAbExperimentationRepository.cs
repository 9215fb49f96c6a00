/*
 * Gives the experiments repository its own type so it can be injected.
 */
namespace DeepL.Persistence.ABExperimentation;

internal interface IAbExperimentationRepository : IRepository<AbExperimentationEntity>;
