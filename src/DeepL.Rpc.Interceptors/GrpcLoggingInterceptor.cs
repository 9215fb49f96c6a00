/*
 * Client interceptor that logs at a severity fixed at construction. A unary call is logged when it
 * starts. The call is then rebuilt around a wrapped response task, which logs the elapsed time
 * when the response arrives. Headers, status, trailers and dispose pass through unchanged. A
 * duplex stream is logged only when it opens, with no outcome or duration.
 */
using DeepL.Utilities.DI;
using DeepL.Utilities.Logging;
using Grpc.Core;
using Grpc.Core.Interceptors;

namespace DeepL.Rpc.Interceptors;

// Logs the start and the outcome of every gRPC call of a client at the severity of its url.
internal sealed class GrpcLoggingInterceptor : Interceptor, ITransient
{
    private readonly Severity severity;
    private readonly ILogger logger;

    public GrpcLoggingInterceptor(Severity severity, ILogger logger)
    {
        this.severity = severity;
        this.logger = logger;
    }

    public override AsyncUnaryCall<TResponse> AsyncUnaryCall<TRequest, TResponse>(TRequest request,
        ClientInterceptorContext<TRequest, TResponse> context,
        AsyncUnaryCallContinuation<TRequest, TResponse> continuation)
    {
        logger.Log(severity, "gRPC {Method}", context.Method.FullName);
        // Started before the continuation, so the duration includes sending the request.
        var stopwatch = Stopwatch.StartNew();
        var call = continuation(request, context);
        return new AsyncUnaryCall<TResponse>(
            LogResponseAsync(call.ResponseAsync, context.Method.FullName, stopwatch),
            call.ResponseHeadersAsync, call.GetStatus, call.GetTrailers, call.Dispose);
    }

    public override AsyncDuplexStreamingCall<TRequest, TResponse> AsyncDuplexStreamingCall<TRequest, TResponse>(
        ClientInterceptorContext<TRequest, TResponse> context,
        AsyncDuplexStreamingCallContinuation<TRequest, TResponse> continuation)
    {
        logger.Log(severity, "gRPC {Method} stream opened", context.Method.FullName);
        return continuation(context);
    }

    private async Task<TResponse> LogResponseAsync<TResponse>(Task<TResponse> response, string method, Stopwatch stopwatch)
    {
        try
        {
            var result = await response.ConfigureAwait(false);
            logger.Log(severity, "gRPC {Method} answered after {Duration} ms", method, stopwatch.ElapsedMilliseconds);
            return result;
        }
        catch (RpcException exception)
        {
            // Failures are always logged at Warning, whatever the configured severity. Exceptions
            // other than RpcException propagate without a log line from here.
            logger.Warning("gRPC {Method} failed after {Duration} ms: {Status}", method, stopwatch.ElapsedMilliseconds, exception.Status);
            throw;
        }
    }
}
