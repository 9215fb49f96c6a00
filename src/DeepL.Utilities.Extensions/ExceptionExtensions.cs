/*
 * Classifies an exception by walking it together with all its nested inner exceptions.
 * IsHttp2Issue and IsSslIssue each test every exception in that tree.
 */
using System.Net.Http;
using System.Security.Authentication;

namespace DeepL.Utilities.Extensions;

public static class ExceptionExtensions
{
    /// <summary>The exception or one of its inner exceptions reports a failed HTTP/2 connection.</summary>
    public static bool IsHttp2Issue(this Exception exception)
        => SelfAndInner(exception).Any(e =>
            e is HttpProtocolException
            || e is HttpRequestException { HttpRequestError: HttpRequestError.HttpProtocolError }
            || e.Message.Contains("HTTP/2", StringComparison.OrdinalIgnoreCase));

    /// <summary>The exception or one of its inner exceptions reports a failed SSL/TLS handshake.</summary>
    public static bool IsSslIssue(this Exception exception)
        => SelfAndInner(exception).Any(e =>
            e is AuthenticationException
            || e is HttpRequestException { HttpRequestError: HttpRequestError.SecureConnectionError });

    /// <summary>
    /// Walks the tree depth-first with an explicit stack. Results are yielded lazily, so Any stops
    /// at the first match.
    /// </summary>
    private static IEnumerable<Exception> SelfAndInner(Exception exception)
    {
        var pending = new Stack<Exception>();
        pending.Push(exception);
        while (pending.Count > 0)
        {
            var current = pending.Pop();
            yield return current;

            // The else-if matters because an AggregateException's InnerException is the first
            // entry of InnerExceptions. Pushing both would visit that inner exception twice.
            if (current is AggregateException aggregate)
            {
                foreach (var inner in aggregate.InnerExceptions)
                {
                    pending.Push(inner);
                }
            }
            else if (current.InnerException is { } inner)
            {
                pending.Push(inner);
            }
        }
    }
}
