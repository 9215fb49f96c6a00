/*
 * Holds one usage record for a feature and user. Id, FeatureId, UserId and UserType are fixed when
 * the record is built, while LastUsed and UsageCount can be changed in place.
 */
using System;


namespace DeepL.Models.FeatureUsageHistory
{
    public sealed class FeatureUsageHistoryItem
    {
        public FeatureUsageHistoryItem(Guid id, string featureId, string userId, FeatureUsageUserType userType, DateTimeOffset lastUsed, long usageCount)
        {
            UserId = userId;
            UserType = userType;
            Id = id;
            FeatureId = featureId;
            LastUsed = lastUsed;
            UsageCount = usageCount;
        }

        public Guid Id { get; }

        public string UserId { get; }

        public DateTimeOffset LastUsed { get; set; }

        public string FeatureId { get; }

        public FeatureUsageUserType UserType { get; }

        public long UsageCount { get; set; }

        /// <summary>
        /// Equality ignores Id, UserType, LastUsed and UsageCount, so two records for the same
        /// feature and user are equal.
        /// </summary>
        public override bool Equals(object obj) => obj is FeatureUsageHistoryItem item &&
               item.FeatureId == FeatureId &&
               item.UserId == UserId;

        public override int GetHashCode() => FeatureId.GetHashCode() * 397 ^ UserId.GetHashCode();
    }
}
