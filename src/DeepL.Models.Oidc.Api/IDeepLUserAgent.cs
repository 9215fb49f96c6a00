namespace DeepL.Models.Oidc.Api;

/// <summary>
/// This is to provide a user-agent to <see cref="Extensions.HttpRequestMessageExtensions.SetUserAgent" />
/// </summary>
public interface IDeepLUserAgent
{
    /// <summary>
    /// The UserAgent to use for requests sent to OIDC.
    /// </summary>
    string WithOs { get; }

    /// <summary>
    /// The legacy UserAgent from localizable strings; Only to be used, if <see cref="WithOs" /> leads to trouble
    /// </summary>
    string WithoutOs { get; }
}
