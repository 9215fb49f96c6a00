/*
 * Sorts a scheme callback URL into success or error data. An error fragment is checked first.
 * Otherwise a query containing both state and code becomes success data holding the query text.
 * Anything else is logged and returned as error data holding the whole URL.
 */
using DeepL.Utilities.Logging;

namespace DeepL.Models.Oidc.OidcScheme;

#nullable enable

public interface IOidcSchemeDataFactory {
    IOidcSchemeData Create(string urlText);
}

internal sealed class OidcSchemeDataFactory : IOidcSchemeDataFactory {
    private readonly Func<string, OidcSchemeData> oidcSchemeDataFactory;
    private readonly Func<string, IOidcSchemeErrorData> oidcSchemeDataErrorFactory;
    private readonly ILogger logger;

    public OidcSchemeDataFactory(
        Func<string, OidcSchemeData> oidcSchemeDataFactory,
        Func<string, OidcSchemeErrorData> oidcSchemeDataErrorFactory,
        ILogger logger) {
        this.oidcSchemeDataFactory = oidcSchemeDataFactory;
        this.oidcSchemeDataErrorFactory = oidcSchemeDataErrorFactory;
        this.logger = logger;
    }

    public IOidcSchemeData Create(string urlText) {
        try {
            var oidcErrorUrl = new Uri(urlText);
            if (oidcErrorUrl.Fragment.StartsWith("#error_")) {
                // The prefix is stripped, so a fragment of #error_xyz yields error data of xyz.
                return oidcSchemeDataErrorFactory(oidcErrorUrl.Fragment.Remove(0, "#error_".Length));
            }
        } catch (Exception ex) {
            logger.Warning("[OidcSchemeDataFactory] Something went wrong during the parsing of the error fragment: {Exception}", ex);
        }

        var oidcUrl = urlText.Split('?');
        // Exactly one '?' is required, because a second one splits the text into three parts and
        // sends it to the error path.
        if (oidcUrl is [_, var urlData] && urlData.Contains("state=") && urlData.Contains("code=")) {
            return oidcSchemeDataFactory(urlData);
        }

        logger.Warning("[OidcSchemeDataFactory] Message is not a valid DeepL application scheme URL: {URL}", urlText);
        return oidcSchemeDataErrorFactory(urlText);
    }

}
