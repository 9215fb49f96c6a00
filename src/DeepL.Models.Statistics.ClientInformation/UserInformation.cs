namespace DeepL.Models.Statistics.ClientInformation;

public sealed class UserInformation
{
    public bool IsLoggedIn { get; set; }
    // The account's user id; null for an anonymous user.
    public Guid? AccountId { get; set; }
    public string PlanId { get; set; } = string.Empty;
}
