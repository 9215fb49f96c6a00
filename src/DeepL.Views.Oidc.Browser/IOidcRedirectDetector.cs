using System;
using CefSharp;
using DeepL.Views.Browser;
namespace DeepL.Views.Oidc.Browser;

/// <summary>
///     Observes redirects that match a specific predicate.
/// </summary>
public interface IOidcRedirectDetector : IDeepLRequestHandler, IRequestHandler
{
    /// <summary>
    ///     Gets an observable that emits redirect Urls when they match the expected
    ///     <see cref="System.Text.RegularExpressions.Match" />.
    /// </summary>
    public IObservable<string> ObserveRedirects { get; }
}
