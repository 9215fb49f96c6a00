/*
 * Logger wrapper for one Mini DeepL window that puts the request id in front of every message
 * template, so log lines can be traced to a window. All other members pass straight through to the
 * inner logger.
 */
using DeepL.Utilities.DI;
using DeepL.Utilities.Logging;
using DeepL.ViewModels.ContextualPopup.Display;

namespace DeepL.ViewModels.MiniDeepL;

internal interface IMiniDeepLLogger : ILogger
{
}

internal sealed class MiniDeepLLogger(
    ILogger logger,
    ContextualPopupRequest request)
    : IMiniDeepLLogger, IDisposable, IScopeInstance
{
    /// <summary>
    /// Built on every call, e.g. a request whose Id prints as abc yields "[MiniDeepL(abc)] " before
    /// the template. Only the template is prefixed, not args.
    /// </summary>
    private string LogPrefix => $"[MiniDeepL({request.Id})] ";

    public void Log(Severity severity, string template, params object[] args)
    {
        logger.Log(severity, LogPrefix + template, args);
    }

    public bool IsEnabled(Severity severity)
    {
        return logger.IsEnabled(severity);
    }

    /// <summary>
    /// No prefix is added here; start and end messages come from the inner logger unchanged.
    /// </summary>
    public IDisposable LogStartAndEnd(Severity severity, string procedureName = "")
    {
        return logger.LogStartAndEnd(severity, procedureName);
    }

    public void CloseAndFlush()
    {
        logger.CloseAndFlush();
    }

    /// <summary>
    /// Nothing is released, and the inner logger is not disposed by this wrapper.
    /// </summary>
    public void Dispose()
    {
    }
}
