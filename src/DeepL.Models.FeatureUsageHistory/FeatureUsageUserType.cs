/*
 * Lists the three kinds of user a usage record can be tagged with.
 */
namespace DeepL.Models.FeatureUsageHistory
{
    public enum FeatureUsageUserType
    {
        Anonymous,
        Free,
        Pro
    }
}
