/*
 * Maps feature gate models to and from LiteDB entities for a generic database repository stored in
 * the app-specific feature gates file. The gate name goes through ToValue when stored and back
 * through ToEnum when read. The entity's Guid serves as the document key.
 */
using LiteDB;
using DeepL.Models.App;
using DeepL.Models.FeatureGates;
using DeepL.Persistence;

namespace DeepL.Persistence.FeatureGates;

class FeatureGatesDatabaseRepository : DatabaseRepository<FeatureGateItemEntity, FeatureGateItem>, IFeatureGatesDatabaseRepository
{
    public FeatureGatesDatabaseRepository(IAppSpecificPaths appSpecificPaths)
        : base(appSpecificPaths.FeatureGatesDatabaseFile)
    {
    }

    protected override FeatureGateItemEntity ToDto(FeatureGateItem model)
    {
        return new FeatureGateItemEntity
        {
            Id = model.Id,
            GateName = model.GateName.ToValue(),
            UserId = model.UserId,
            RemoteStatus = model.RemoteStatus,
            OverwriteStatus = model.OverwriteStatus,
            IsOverwritten = model.IsOverwritten
        };
    }

    protected override FeatureGateItem ToModel(FeatureGateItemEntity dto)
    {
        return new FeatureGateItem(dto.Id, dto.UserId, dto.GateName.ToEnum(), dto.RemoteStatus, dto.OverwriteStatus, dto.IsOverwritten);
    }

    protected override BsonValue GetId(FeatureGateItemEntity dto)
    {
        // Returns the same Guid that the BsonId attribute marks as the document id, so both name
        // one key.
        return new BsonValue(dto.Id);
    }
}
