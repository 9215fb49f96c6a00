using DeepL.Models.Routing;

namespace DeepL.Models.Oidc.Api
{
    /// <summary>
    /// An additional info to pass to the server during authorize flow
    /// </summary>
    /// <param name="AuthorizationMode">Login mode</param>
    public record AuthorizationInfo(AuthorizationMode AuthorizationMode)
    {
        /// <summary>
        /// This is optional and stays null unless set through an initializer.
        /// </summary>
        public ClickOutQuery? UtmQuery { get; init; }
    }
}
