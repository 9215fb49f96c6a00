namespace DeepL.Models.Oidc.Api
{
    /// <summary>
    /// Represents a refresh token to be consumed by the authentication backend.
    /// </summary>
    /// <param name="Token">OAuth 2 refresh token.</param>
    /// <param name="IdentityToken">Open ID connect identity token.</param>
    public sealed record RefreshToken(string Token, string IdentityToken)
    {
        /// <summary>
        /// An generic empty identity token.
        /// </summary>
        public static readonly RefreshToken None = CreateEmpty();

        /// <summary>
        /// Each call builds a new instance. Record equality still makes every empty token equal to
        /// None.
        /// </summary>
        public static RefreshToken CreateEmpty()
        {
            return new RefreshToken(string.Empty, string.Empty);
        }

        /// <summary>
        /// Gets a value indicating whether this instance is empty.
        /// </summary>
        /// <returns>True when Token is null, empty or whitespace; otherwise false.</returns>
        public bool IsEmpty()
        {
            // Whitespace-only counts as empty here, unlike AccessToken.IsEmpty. IdentityToken is
            // never checked.
            return string.IsNullOrWhiteSpace(Token);
        }
    }
}
