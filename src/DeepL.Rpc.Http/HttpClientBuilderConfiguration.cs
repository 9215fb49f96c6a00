/*
 * Value equality is written by hand so a configuration can serve as the store's dictionary key.
 * Headers compare element by element in order, and the hash uses only their count, which equal
 * lists always share.
 */
using System.Collections.Immutable;
using System.Net.Http;
using DeepL.Utilities.Logging;

namespace DeepL.Rpc.Http;

// What an HTTP client is built with; equal configurations share one build (see HttpClientBuilderStore).
public sealed record HttpClientBuilderConfiguration
{
    public bool UseAccessToken { get; init; } = true;

    public bool UseCommonRequestHeader { get; init; } = true;

    public bool RebuildOnUserChange { get; init; } = true;

    public TimeSpan? Timeout { get; init; }

    public Severity LogLevel { get; init; } = Severity.Debug;

    public string? CustomUserAgent { get; init; }

    public ImmutableList<KeyValuePair<string, string>> DefaultHeaders { get; init; } = ImmutableList<KeyValuePair<string, string>>.Empty;

    public Action<HttpClient>? ConfigureHttpClient { get; init; }

    /// <summary>
    /// ConfigureHttpClient uses delegate equality, which compares target and method. Two separately
    /// written lambdas therefore make unequal configurations, and so separate builds, even if they
    /// do the same thing.
    /// </summary>
    public bool Equals(HttpClientBuilderConfiguration? other) =>
        other is not null &&
        UseAccessToken == other.UseAccessToken &&
        UseCommonRequestHeader == other.UseCommonRequestHeader &&
        RebuildOnUserChange == other.RebuildOnUserChange &&
        Timeout == other.Timeout &&
        LogLevel == other.LogLevel &&
        CustomUserAgent == other.CustomUserAgent &&
        DefaultHeaders.SequenceEqual(other.DefaultHeaders) &&
        Equals(ConfigureHttpClient, other.ConfigureHttpClient);

    public override int GetHashCode() =>
        HashCode.Combine(UseAccessToken, UseCommonRequestHeader, RebuildOnUserChange, Timeout, LogLevel, CustomUserAgent, DefaultHeaders.Count, ConfigureHttpClient);
}
