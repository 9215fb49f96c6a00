/*
 * Wraps the text carried by a scheme callback as one immutable string.
 */
namespace DeepL.Models.Oidc.OidcScheme;

public interface IOidcSchemeData {
    string Data { get; }
}

internal sealed record OidcSchemeData(string Data) : IOidcSchemeData;
