/*
 * Represents a user signed in with an account: never anonymous, always using an account, with
 * features taken from the account service. It has a JSON constructor so it can be deserialized.
 */
using DeepL.Models.Oidc.Api;
using Newtonsoft.Json;

namespace DeepL.Models.Oidc;

#nullable enable

public sealed class User : IUser {
    public Guid UserId { get; }

    public string OrganisationId { get; internal set; }

    public string EMail { get; }

    public string Name { get; }

    public bool IsAnonymous => false;

    public bool UsingAnAccount => true;

    public UserFeatures UserFeatures { get; }
    public string AssignedCell { get; internal set; }

    /// <summary>
    /// Json.NET uses this constructor, and assignedCell falls back to an empty string when a caller
    /// omits it.
    /// </summary>
    [JsonConstructor]
    public User(
        Guid userId,
        string organisationId,
        string eMail,
        string name,
        UserFeatures userFeatures,
        string assignedCell = ""
    ) {
        UserId = userId;
        OrganisationId = organisationId;
        EMail = eMail;
        Name = name;
        UserFeatures = userFeatures;
        AssignedCell = assignedCell;
    }

    public override string ToString() {
        // When a plan id is set, the text shows only the plan. Otherwise it lists the cell and the
        // service levels of three features.
        if (!string.IsNullOrWhiteSpace(UserFeatures.PlanId)) {
            return $"User (plan={UserFeatures.PlanId})";
        }

        return
            $"User (cell={AssignedCell} text={UserFeatures.Translator.ServiceLevel}, write={UserFeatures.Write.ServiceLevel}, docTrans={UserFeatures.DocumentTranslation.ServiceLevel})";
    }
}
