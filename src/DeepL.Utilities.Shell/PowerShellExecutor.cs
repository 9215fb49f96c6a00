/*
 * Runs PowerShell commands and scripts on a new PowerShell instance per call and returns their
 * output as strings. Each public overload builds a pipeline and hands it to ExecuteAsync, which
 * runs it through ExecuteImplAsync and InvokePsWithCancelAsync. Failures are logged and wrapped in
 * PowerShellExecutorException. Cancellation stops the pipeline and surfaces as
 * OperationCanceledException. Admin detection uses the current Windows identity rather than
 * PowerShell.
 */
using System.Collections;
using System.Diagnostics;
using System.Management.Automation;
using System.Security.Principal;
using DeepL.Utilities.DI.Attributes;
using DeepL.Utilities.DI;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Performance;

namespace DeepL.Utilities.Shell;

public interface IPowerShellExecutor
{
    Task<IList<string>> ExecuteCommandAsync(string command, CancellationToken token = default);
    Task<IList<string>> ExecuteCommandAsync(string command, IDictionary<string, string> parameters, CancellationToken token = default);
    Task<IList<string>> ExecuteCommandAsync(string command, object argument, CancellationToken token = default);
    Task<IList<string>> ExecuteCommandAsync(string command, IEnumerable<object> arguments, CancellationToken token = default);
    Task<bool> ExistsCommandAsync(string command, CancellationToken token = default);
    Task<IList<string>> ExecuteScriptAsync(string script, CancellationToken token = default);
    Task<bool> HasAdminRightsAsync(CancellationToken token = default);
}

internal class PowerShellExecutor : IPowerShellExecutor, IContainerInstance
{
    private readonly ILogger logger;

    public PowerShellExecutor(ILogger logger)
    {
        this.logger = logger;
    }

    public Task<IList<string>> ExecuteCommandAsync(string command, CancellationToken token = default)
    {
        return ExecuteCommandAsync(command, new Dictionary<string, string>(), token);
    }

    public async Task<IList<string>> ExecuteCommandAsync(string command, IDictionary<string, string> parameters, CancellationToken token = default)
    {
        using var ps = PowerShell.Create();
        ps.AddCommand(command);
        // Each entry becomes a named parameter, with the key as the parameter name; an empty
        // dictionary runs the command with none.
        ps.AddParameters(parameters.ToDictionary(x => x.Key, x => x.Value));
        return await ExecuteAsync(ps, token);
    }

    public Task<IList<string>> ExecuteCommandAsync(string command, object argument, CancellationToken token = default)
    {
        // Wraps the single value so the list overload passes it as one positional argument.
        var args = new List<object>
        {
            argument
        };
        return ExecuteCommandAsync(command, args, token);
    }

    public async Task<IList<string>> ExecuteCommandAsync(string command, IEnumerable<object> arguments, CancellationToken token = default)
    {
        using var ps = PowerShell.Create();
        ps.AddCommand(command);

        foreach (var argument in arguments)
        {
            // Arguments bind positionally in enumeration order.
            ps.AddArgument(argument);
        }

        return await ExecuteAsync(ps, token);
    }

    public async Task<bool> ExistsCommandAsync(string command, CancellationToken token = default)
    {
        try
        {
            // Passes the name to Get-Command as its positional argument. Any exception, including
            // cancellation or an error-stream entry for an unknown name, is read as the command
            // not existing.
            await ExecuteCommandAsync("Get-Command", command, token);
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    public async Task<IList<string>> ExecuteScriptAsync(string script, CancellationToken token = default)
    {
        using var ps = PowerShell.Create();
        ps.AddScript(script);
        return await ExecuteAsync(ps, token);
    }

    public Task<bool> HasAdminRightsAsync(CancellationToken token = default)
    {
        // Answers from the current Windows identity's membership in the built-in Administrators
        // role; it runs synchronously and returns a completed task, so the token has no effect.
        using var identity = WindowsIdentity.GetCurrent();
        var principal = new WindowsPrincipal(identity);
        return Task.FromResult(principal.IsInRole(WindowsBuiltInRole.Administrator));
    }

    private async Task<IList<string>> ExecuteAsync(PowerShell ps, CancellationToken token)
    {
        var output = await ExecuteImplAsync(ps, token);
        // Keeps output order; objects whose BaseObject is null become empty strings.
        return output.Select(psObject => psObject.BaseObject?.ToString() ?? string.Empty).ToList();
    }

    private async Task<PSDataCollection<PSObject>> ExecuteImplAsync(PowerShell ps, CancellationToken token)
    {
        var stopWatch = new Stopwatch();
        stopWatch.Start();

        try
        {
            logger.Info($"Executing ps {ps.Commands}");
            var output = await InvokePsWithCancelAsync(ps, token);
            // Non-terminating errors do not fail the invocation, so they are checked here; this
            // exception is caught by the general handler below and wrapped once more.
            if (ps.Streams.Error.Count > 0)
            {
                throw new PowerShellExecutorException(
                    "Exceptions during ps", ps.Streams.Error.Select(err => err.Exception));
            }
            return output;
        }
        catch (OperationCanceledException)
        {
            logger.Info("Ps-command cancelled");
            // Rethrown unwrapped so callers can tell cancellation apart from execution failures.
            throw;
        }
        catch (Exception ex)
        {
            throw new PowerShellExecutorException("Exception during invoke ps", ex);
        }
        finally
        {
            stopWatch.Stop();
            // Runs on success, failure and cancellation, so every invocation logs its duration.
            logger.Info($"Ps Execution time: {stopWatch.ElapsedMilliseconds} ms");
        }
    }

    private static Task<PSDataCollection<PSObject>> InvokePsWithCancelAsync(PowerShell ps, CancellationToken cancel)
    {
        // Runs on a separate task because the wait blocks a thread; if the token is already
        // cancelled, the task is cancelled before BeginInvoke runs.
        return Task.Factory.StartNew(() =>
        {
            var handle = ps.BeginInvoke();
            // Wakes on pipeline completion or cancellation, whichever comes first; on cancel, Stop
            // halts the pipeline and the throw below skips EndInvoke.
            WaitHandle.WaitAny([ handle.AsyncWaitHandle, cancel.WaitHandle ]);
            if (cancel.IsCancellationRequested)
            {
                ps.Stop();
            }

            cancel.ThrowIfCancellationRequested();
            return ps.EndInvoke(handle)!;
        }, cancel);
    }

}

[Serializable]
public class PowerShellExecutorException : AggregateException
{
    public PowerShellExecutorException(IEnumerable<Exception> innerExceptions) : base(innerExceptions) { }
    public PowerShellExecutorException(string message, Exception innerException) : base(message, innerException) { }
    public PowerShellExecutorException(string message, IEnumerable<Exception> innerExceptions) : base(message, innerExceptions) { }
}
