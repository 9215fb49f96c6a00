using System;

namespace DeepL.Models.Oidc.Api
{
    /// <summary>
    /// Represents an access token to be consumed by any backend service.
    /// </summary>
    /// <param name="Token"> OAuth 2 access token.</param>
    /// <param name="Reason">Reason why this access token is expired/missing.</param>
    /// <param name="ExpiresAt">When the access token will expire.</param>
    public sealed record AccessToken(string Token, AccessTokenReason Reason, DateTimeOffset ExpiresAt)
    {
        /// <summary>
        /// An generic empty access token.
        /// </summary>
        public static readonly AccessToken None = AccessToken.CreateEmpty(AccessTokenReason.Unspecified);
    
        /// <summary>
        /// A threshold before an access token is considered to be expired and cannot be used for accessing a resource. 
        /// </summary>
        private static readonly TimeSpan accessTokenExpiryThreashold = TimeSpan.FromSeconds(10);
    
        /// <summary>
        /// Gets a value indicating whether this instance is expired.
        /// </summary>
        /// <param name="now">The time that should be considered as now.</param>
        /// <param name="expirationThreshold">
        /// An arbitrary time span that should compensate for the time that passes between acquiring
        /// and using an access token. If not provided, an internal default will be used.
        /// </param>
        /// <returns>
        ///   <c>true</c> if this instance is expired; otherwise, <c>false</c>.
        /// </returns>
        public bool IsExpired(
            DateTimeOffset now,
            TimeSpan? expirationThreshold = default
            )
        {
            // A null threshold falls back to the 10-second default. Pass TimeSpan.Zero to compare
            // against ExpiresAt with no margin.
            var threshold = expirationThreshold ?? accessTokenExpiryThreashold;

            // Encountered in the wild – should not be used, but might. Without this explicit check an Overflow exception
            // would be thrown by the second comparison
            if (ExpiresAt < (DateTimeOffset.MinValue + threshold))
                return true;

            // For example, with ExpiresAt at 12:00:00 and a 10 s threshold, the token counts as
            // expired from just after 11:59:50. Exactly 11:59:50 is not yet expired because the
            // comparison is strict.
            return now > (ExpiresAt - threshold);
        }

        /// <summary>
        /// Returns true when the underlying access token is an empty string.
        /// </summary>
        /// <returns>
        /// Returns true, when Token is empty or null, otherwise returns false.
        /// </returns>
        public bool IsEmpty() => string.IsNullOrEmpty(Token);

        /// <summary>
        /// This will return true if the user has been forcefully logout for another reason than just
        /// being inactive or having undertaken a specific logout action (e.g. by using the logout function).
        /// </summary>
        /// <returns>Returns true if the app has forcefully logged out the user and should e.g. display a warning</returns>
        public bool IsInvoluntarilyLogout()
            => IsEmpty() && Reason is AccessTokenReason.ExpiredRefreshToken or AccessTokenReason.UnknownError;

        /// <summary>
        /// An empty token expires at DateTimeOffset.MinValue. With any positive threshold,
        /// IsExpired returns true through the early guard, before the subtraction.
        /// </summary>
        public static AccessToken CreateEmpty(AccessTokenReason reason) => new(string.Empty, reason, DateTimeOffset.MinValue);
        }
}
