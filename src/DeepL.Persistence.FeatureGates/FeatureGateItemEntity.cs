/*
 * LiteDB document for one user's feature gate, holding the remote value, a local override value
 * and a flag saying whether the override applies.
 */
using LiteDB;
using DeepL.Persistence;

namespace DeepL.Persistence.FeatureGates;

internal sealed class FeatureGateItemEntity
{
    [BsonId]
    public Guid Id { get; init; } = Guid.Empty;
    public string UserId { get; init; } = string.Empty;
    public string GateName { get; init; } = string.Empty;
    public bool RemoteStatus { get; init; }
    public bool OverwriteStatus { get; init; }
    public bool IsOverwritten { get; init; }
}
