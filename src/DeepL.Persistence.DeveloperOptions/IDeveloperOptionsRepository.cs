/*
 * Names the DeveloperOptionsEntity repository so it can be injected by type.
 */
namespace DeepL.Persistence.DeveloperOptions;

internal interface IDeveloperOptionsRepository : IRepository<DeveloperOptionsEntity>;
