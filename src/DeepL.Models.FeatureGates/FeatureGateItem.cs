using DeepL.Utilities.Extensions;

namespace DeepL.Models.FeatureGates;

/// <summary>
/// Information on a FeatureGate Status per user
/// </summary>
public sealed class FeatureGateItem
{

    /// <param name="id"></param>
    /// <param name="userId"></param>
    /// <param name="gateName"></param>
    /// <param name="remoteStatus"></param>
    /// <param name="overwriteStatus"></param>
    /// <param name="isOverwritten"></param>
    public FeatureGateItem(Guid id, string userId, FeatureGate gateName, bool remoteStatus,bool overwriteStatus , bool isOverwritten)
    {
        // Stores id and userId as given, with no hashing, unlike the Guid overload below.
        Id = id;
        UserId = userId;
        GateName = gateName;
        RemoteStatus = remoteStatus;
        IsOverwritten = isOverwritten;
        OverwriteStatus = overwriteStatus;
    }


    /// <summary>
    /// Each call creates a new random Id. Only the hashed form of the user Guid is kept, so two
    /// items for the same user and gate still have different Ids.
    /// </summary>
    public FeatureGateItem(Guid userId, FeatureGate gateName, bool remoteStatus, bool overwriteStatus, bool isOverwritten)
    {
        Id = Guid.NewGuid();
        UserId = userId.GetHashedUserId();
        GateName = gateName;
        RemoteStatus = remoteStatus;
        IsOverwritten = isOverwritten;
        OverwriteStatus = overwriteStatus;
    }
    
    /// <summary>
    /// Feature Gate Item Id
    /// </summary>
    public Guid Id { get; }
    
    /// <summary>
    /// Feature Gate User Id
    /// </summary>
    public string UserId { get; }
    /// <summary>
    /// Feature Gate Name
    /// </summary>
    public FeatureGate GateName { get; }
    /// <summary>
    /// Is the Feature Gate Enabled on Remote Server
    /// </summary>
    public bool RemoteStatus { get; }
    /// <summary>
    /// Overwrittent Value when the Feature Gate has Manually been overwritten locally.
    /// </summary>
    public bool OverwriteStatus { get; set; }
    /// <summary>
    /// Determins if the Gate has been manually overwritten locally.
    /// </summary>
    public bool IsOverwritten { get; set;}
}
