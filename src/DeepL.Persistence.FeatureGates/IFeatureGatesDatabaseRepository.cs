/*
 * Names the FeatureGateItem database repository so it can be injected by type.
 */
using DeepL.Models.FeatureGates;

namespace DeepL.Persistence.FeatureGates;

internal interface IFeatureGatesDatabaseRepository : IDatabaseRepository<FeatureGateItem>;
