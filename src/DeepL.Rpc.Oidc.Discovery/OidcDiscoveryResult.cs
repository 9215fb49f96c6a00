namespace DeepL.Rpc.Oidc.Discovery;

using Newtonsoft.Json;

/// <summary>
///     Represents the result of OIDC discovery
/// </summary>
internal sealed record OidcDiscoveryResult
{
    /// <summary>
    ///     A copy of the used Json text for external reparsing
    /// </summary>
    [JsonIgnore]
    public string JsonString
    {
        get => field;
        private set;
    } = string.Empty;

    /// <summary>
    ///     The source from which these settings are currently used
    /// </summary>
    public DiscoverySource Source
    {
        get => field;
        private set;
    }

    /// <inheritdoc cref="OpenId.OidcDiscoveryMetadata.AuthorizationEndpoint" />
    [JsonProperty("authorization_endpoint")]
    public string AuthorizationEndpoint
    {
        // Keys absent from the parsed JSON keep these initializer values, and Default relies on
        // them entirely.
        get => field;
        set;
    } = "https://auth.example/authorize";

    /// <inheritdoc cref="OpenId.OidcDiscoveryMetadata.TokenEndpoint" />
    [JsonProperty("token_endpoint")]
    public string TokenEndpoint
    {
        get => field;
        set;
    } = "https://auth.example/token";

    /// <inheritdoc cref="OpenId.OidcDiscoveryMetadata.EndSessionEndpoint" />
    [JsonProperty("end_session_endpoint")]
    public string EndSessionEndpoint
    {
        get => field;
        set;
    } = "https://auth.example/endsession";

    /// <summary>
    ///     If discovery fails completely, for example due to a missing embedded default discovery, then this default is used
    ///     to avoid overall failure
    /// </summary>
    public static readonly OidcDiscoveryResult Default = new()
    {
        Source = DiscoverySource.Default
    };

    /// <summary>
    ///     Parses a discovery result from Json text
    /// </summary>
    /// <param name="jsonText">Json text which represents an OIDC discovery</param>
    /// <param name="source">The used discovery source</param>
    /// <returns>Discovery information</returns>
    /// <exception cref="ArgumentException">
    ///     Parsing Json to OidcDiscoveryResult is not possible.
    /// </exception>
    public static OidcDiscoveryResult ParseFromJson(string jsonText, DiscoverySource source)
    {
        // The private parameterless constructor runs first, so the property initializers act as
        // fallbacks for missing keys.
        var result = JsonConvert.DeserializeObject<OidcDiscoveryResult>(jsonText);

        // JSON text "null" ends up here. Malformed text throws from the deserializer, not as
        // ArgumentException.
        if (result is null)
        {
            throw new ArgumentException("Provided json cannot be parsed to OidcDiscoveryResult");
        }

        // Source is always taken from the caller, whatever the text contains.
        result.Source = source;
        // Keeps the exact input so consumers can reparse fields this record does not model.
        result.JsonString = jsonText;
        return result;
    }

    /// <summary>
    ///     Gets a string representation of this discovery data
    /// </summary>
    /// <returns>The Json text</returns>
    public override string ToString()
    {
        try
        {
            // JsonString is excluded by JsonIgnore, and Source is written as its numeric value.
            return $"[OidcDiscoveryResult] {JsonConvert.SerializeObject(this, Formatting.Indented)}";
        }
        catch
        {
            // ToString must not throw, so any serialization failure falls back to the type name.
            return nameof(OidcDiscoveryResult);
        }
    }

    /// <summary>
    /// Kept private so instances come only from ParseFromJson or the static Default.
    /// </summary>
    private OidcDiscoveryResult()
    {
    }

    /// <summary>
    /// Replaces the record's copy constructor, which `with` expressions call. It copies the
    /// private-set Source and JsonString too.
    /// </summary>
    private OidcDiscoveryResult(OidcDiscoveryResult original)
    {
        Source = original.Source;
        JsonString = original.JsonString;
        AuthorizationEndpoint = original.AuthorizationEndpoint;
        TokenEndpoint = original.TokenEndpoint;
        EndSessionEndpoint = original.EndSessionEndpoint;
    }

    /// <summary>
    ///     Specifies where the discovery data was retrieved
    /// </summary>
    public enum DiscoverySource
    {
        /// <summary>
        /// Value of an instance whose Source was never assigned.
        /// </summary>
        Unspecified = 0,

        /// <summary>
        ///     From the local file
        /// </summary>
        Local = 1,

        /// <summary>
        ///     Embedded into the assembly
        /// </summary>
        Resource = 2,

        /// <summary>
        ///     Requested from discovery endpoint
        /// </summary>
        Remote = 3,

        /// <summary>
        /// Marks the static Default fallback.
        /// </summary>
        Default = 4
    }
}
