/*
 * Static predicates that classify an unhandled exception: two specific COM HRESULTs, out-of-memory
 * even when wrapped or aggregated, and failures thrown from WPF composition code.
 */
using System;
using System.Runtime.InteropServices;

namespace DeepL.Utilities.Program;

public static class UnhandledExceptionClassifier
{
    public const int DwmCompositionDisabledHResult = unchecked((int)0x80263001);
    public const int DwmExtendFrameFailedHResult = unchecked((int)0xD0000701);

    public static bool IsDwmCompositionDisabled(Exception exception)
    {
        return IsHResult(exception, DwmCompositionDisabledHResult);
    }

    public static bool IsDwmExtendFrameFailure(Exception exception)
    {
        return IsHResult(exception, DwmExtendFrameFailedHResult);
    }

    /// <summary>
    /// An AggregateException matches only if it is non-empty and every flattened inner exception is
    /// out-of-memory. Any other exception walks its InnerException chain recursively, so an
    /// out-of-memory error at any depth matches.
    /// </summary>
    public static bool IsOutOfMemory(Exception exception)
    {
        if (exception is OutOfMemoryException)
            return true;

        if (exception is AggregateException aggregateException)
            return aggregateException.InnerExceptions.Count > 0 && aggregateException.Flatten().InnerExceptions.All(IsOutOfMemory);

        return exception?.InnerException is not null && IsOutOfMemory(exception.InnerException);
    }

    /// <summary>
    /// Matches by an ordinal substring search of the stack trace. An exception that was never
    /// thrown has a null trace and returns false.
    /// </summary>
    public static bool IsWpfRenderPath(Exception exception)
    {
        string? stackTrace = exception.StackTrace;
        return stackTrace is not null && stackTrace.Contains("System.Windows.Media.Composition.", StringComparison.Ordinal);
    }

    /// <summary>
    /// Only the exception itself and its immediate inner exception are checked, and each must be a
    /// COMException with the exact HResult.
    /// </summary>
    private static bool IsHResult(Exception exception, int expectedHResult)
    {
        if (exception is COMException comException && comException.HResult == expectedHResult)
            return true;

        return exception.InnerException is COMException innerCom && innerCom.HResult == expectedHResult;
    }
}
