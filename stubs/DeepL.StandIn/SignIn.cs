// Stand-in server (not the real service): a plain OIDC sign-in for DeepL.Rpc.Oidc (OidcService, NonInteractiveLogin,
// the token renewal, LegacyRenewRequester). One built-in user (BuiltInUser / BuiltInPassword). Serves the discovery
// document, the token endpoint (grants password, refresh_token, authorization_code, legacy_session), an authorize
// endpoint that signs the built-in user in at once and redirects back with a code, end-session (GET or the program's
// POST: it ends the session the id_token_hint names), an empty key set, userinfo and the default redirect page, which
// forwards the code and state to the program's deepl:// address as the service's page does. Tokens are HS256 JWTs (the client requires no key set) with the claims
// the program reads: sub, name, email, organizationId, assignedCell.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.AspNetCore.WebUtilities;

namespace DeepL.StandIn;

internal sealed class SignIn
{
    public const string BuiltInUser = "user@stand-in.example";
    public const string BuiltInPassword = "password";
    public const string UserId = "4c0a8d1e-6f3b-4b8e-9a52-2d7f1c3e5b90";
    public const string UserName = "Stand-in User";
    public const string OrganizationId = "";
    public const string AssignedCell = "kef";
    public const string DiscoveryPath = "/.well-known/openid-configuration";

    // The program's redirect address (AppConstants.OidcRedirectUrl); the OS hands it to the program's second instance.
    public const string AppRedirectUrl = "deepl://app/";

    private const int lifetimeSeconds = 3600;
    private static readonly byte[] signingKey = Encoding.UTF8.GetBytes("deepl-stand-in-signing-key-not-a-secret");

    private readonly StandInState state;

    // Each refresh token with the session (sid) it belongs to.
    private readonly ConcurrentDictionary<string, string> refreshTokens = new();
    private readonly ConcurrentDictionary<string, (string Nonce, string CodeChallenge)> codes = new();

    public SignIn(StandInState state) => this.state = state;

    public void Map(IEndpointRouteBuilder endpoints)
    {
        endpoints.MapGet(DiscoveryPath, (HttpContext context) =>
        {
            var issuer = Issuer(context);
            return Results.Json(new Dictionary<string, object>
            {
                ["issuer"] = issuer,
                ["authorization_endpoint"] = issuer + "/oidc/authorize",
                ["token_endpoint"] = issuer + "/oidc/token",
                ["end_session_endpoint"] = issuer + "/oidc/endsession",
                ["userinfo_endpoint"] = issuer + "/oidc/userinfo",
                ["jwks_uri"] = issuer + "/oidc/jwks",
                ["response_types_supported"] = new[] { "code" },
                ["grant_types_supported"] = new[] { "authorization_code", "refresh_token", "password", "legacy_session" },
                ["subject_types_supported"] = new[] { "public" },
                ["id_token_signing_alg_values_supported"] = new[] { "HS256" },
                ["code_challenge_methods_supported"] = new[] { "S256", "plain" },
                ["scopes_supported"] = new[] { "email", "idp", "offline_access", "openid", "profile", "service_level", "organization" }
            });
        });

        endpoints.MapGet("/oidc/jwks", () => Results.Json(new { keys = Array.Empty<object>() }));
        endpoints.MapGet("/oidc/authorize", Authorize);
        endpoints.MapPost("/oidc/token", (Delegate)TokenAsync);
        endpoints.MapGet("/oidc/userinfo", UserInfo);
        endpoints.MapMethods("/oidc/endsession", [HttpMethods.Get, HttpMethods.Post], (Delegate)EndSessionAsync);
        // The default redirect address (OidcRouteConfiguration: {Address}/redirect): it sends the browser on to the
        // program's deepl:// address with the code and state.
        endpoints.MapGet("/redirect", (HttpContext context) => Results.Redirect(AppRedirectUrl + context.Request.QueryString));
    }

    // Signs the built-in user in without a page and sends the browser back to the client with a code.
    private IResult Authorize(HttpContext context)
    {
        var query = context.Request.Query;
        var redirectUri = query["redirect_uri"].ToString();
        if (string.IsNullOrEmpty(redirectUri))
        {
            return Results.BadRequest("redirect_uri is missing");
        }

        var code = NewSecret();
        codes[code] = (query["nonce"].ToString(), query["code_challenge"].ToString());
        var parameters = new Dictionary<string, string?> { ["code"] = code };
        if (!string.IsNullOrEmpty(query["state"]))
        {
            parameters["state"] = query["state"].ToString();
        }

        return Results.Redirect(QueryHelpers.AddQueryString(redirectUri, parameters));
    }

    private async Task<IResult> TokenAsync(HttpContext context)
    {
        var form = await context.Request.ReadFormAsync();
        var issuer = Issuer(context);
        var clientId = form["client_id"].ToString() is { Length: > 0 } id ? id : "windowsApp";
        var scope = form["scope"].ToString();

        switch (form["grant_type"].ToString())
        {
            case "password":
                if (!string.Equals(form["username"], BuiltInUser, StringComparison.OrdinalIgnoreCase) ||
                    form["password"] != BuiltInPassword)
                {
                    return Error("invalid_grant", "Wrong e-mail address or password.");
                }

                return Tokens(issuer, clientId, scope, nonce: null, NewSecret());

            case "refresh_token":
                return refreshTokens.TryGetValue(form["refresh_token"].ToString(), out var session)
                    ? Tokens(issuer, clientId, scope, nonce: null, session)
                    : Error("invalid_grant", "Unknown refresh token.");

            // The renewal of a session signed in by the legacy issuer: any such refresh token is taken.
            case "legacy_session":
                return string.IsNullOrEmpty(form["refresh_token"])
                    ? Error("invalid_grant", "The refresh token is missing.")
                    : Tokens(issuer, clientId, scope, nonce: null, NewSecret());

            case "authorization_code":
                if (!codes.TryRemove(form["code"].ToString(), out var issued))
                {
                    return Error("invalid_grant", "Unknown or used code.");
                }

                if (issued.CodeChallenge.Length > 0 && issued.CodeChallenge != CodeChallenge(form["code_verifier"].ToString()) &&
                    issued.CodeChallenge != form["code_verifier"].ToString())
                {
                    return Error("invalid_grant", "The code verifier does not match.");
                }

                return Tokens(issuer, clientId, scope, issued.Nonce, NewSecret());

            default:
                return Error("unsupported_grant_type", $"Grant type '{form["grant_type"]}' is not supported.");
        }
    }

    private static IResult UserInfo(HttpContext context)
    {
        var authorization = context.Request.Headers.Authorization.ToString();
        return authorization.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase)
            ? Results.Json(new { sub = UserId, name = UserName, email = BuiltInUser })
            : Results.Unauthorized();
    }

    // Ends the session of the id_token_hint (its refresh tokens are refused from now on); parameters in the query (GET)
    // or the form (POST).
    private async Task<IResult> EndSessionAsync(HttpContext context)
    {
        var form = context.Request.HasFormContentType ? await context.Request.ReadFormAsync() : null;
        string Parameter(string name) => (form is null ? context.Request.Query[name] : form[name]).ToString();

        if (SessionOf(Parameter("id_token_hint")) is { } session)
        {
            foreach (var token in refreshTokens.Where(entry => entry.Value == session).Select(entry => entry.Key).ToList())
            {
                refreshTokens.TryRemove(token, out _);
            }

            state.AddEndedSession(session);
        }

        var redirect = Parameter("post_logout_redirect_uri");
        if (string.IsNullOrEmpty(redirect))
        {
            return Results.Text("Signed out.");
        }

        var logoutState = Parameter("state");
        return Results.Redirect(string.IsNullOrEmpty(logoutState) ? redirect : QueryHelpers.AddQueryString(redirect, "state", logoutState));
    }

    // The sid claim of an id token this stand-in issued (null: none).
    private static string? SessionOf(string idToken)
    {
        var parts = idToken.Split('.');
        if (parts.Length != 3)
        {
            return null;
        }

        var payload = parts[1].Replace('-', '+').Replace('_', '/');
        payload = payload.PadRight(payload.Length + (4 - payload.Length % 4) % 4, '=');
        using var claims = JsonDocument.Parse(Convert.FromBase64String(payload));
        return claims.RootElement.TryGetProperty("sid", out var sid) ? sid.GetString() : null;
    }

    private IResult Tokens(string issuer, string clientId, string scope, string? nonce, string session)
    {
        var now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        var accessToken = Jwt(new Dictionary<string, object>
        {
            ["iss"] = issuer,
            ["sub"] = UserId,
            ["aud"] = clientId,
            ["client_id"] = clientId,
            ["name"] = UserName,
            ["email"] = BuiltInUser,
            ["organizationId"] = OrganizationId,
            ["assignedCell"] = AssignedCell,
            ["scope"] = scope,
            ["iat"] = now,
            ["nbf"] = now,
            ["exp"] = now + lifetimeSeconds,
            ["jti"] = NewSecret()
        });
        var idClaims = new Dictionary<string, object>
        {
            ["iss"] = issuer,
            ["sub"] = UserId,
            ["aud"] = clientId,
            ["name"] = UserName,
            ["email"] = BuiltInUser,
            ["iat"] = now,
            ["auth_time"] = now,
            ["exp"] = now + lifetimeSeconds,
            ["sid"] = session
        };
        if (!string.IsNullOrEmpty(nonce))
        {
            idClaims["nonce"] = nonce;
        }

        var refreshToken = NewSecret();
        refreshTokens[refreshToken] = session;
        return Results.Json(new Dictionary<string, object>
        {
            ["access_token"] = accessToken,
            ["id_token"] = Jwt(idClaims),
            ["refresh_token"] = refreshToken,
            ["token_type"] = "Bearer",
            ["expires_in"] = lifetimeSeconds,
            ["scope"] = scope
        });
    }

    private static IResult Error(string error, string description) =>
        Results.Json(new { error, error_description = description }, statusCode: StatusCodes.Status400BadRequest);

    private static string Jwt(Dictionary<string, object> claims)
    {
        var header = Base64Url(JsonSerializer.SerializeToUtf8Bytes(new { alg = "HS256", typ = "JWT" }));
        var payload = Base64Url(JsonSerializer.SerializeToUtf8Bytes(claims));
        var signature = Base64Url(HMACSHA256.HashData(signingKey, Encoding.ASCII.GetBytes(header + "." + payload)));
        return header + "." + payload + "." + signature;
    }

    private static string CodeChallenge(string verifier) =>
        Base64Url(SHA256.HashData(Encoding.ASCII.GetBytes(verifier)));

    private static string Base64Url(byte[] bytes) =>
        Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');

    private static string NewSecret() => Base64Url(RandomNumberGenerator.GetBytes(32));

    private static string Issuer(HttpContext context) => $"{context.Request.Scheme}://{context.Request.Host}";
}
