/*
 * Marks scheme callback data as an error, holding the error text or URL.
 */
namespace DeepL.Models.Oidc.OidcScheme;

#nullable enable

public interface IOidcSchemeErrorData : IOidcSchemeData {
}

internal sealed record OidcSchemeErrorData(string Data) : IOidcSchemeErrorData;
