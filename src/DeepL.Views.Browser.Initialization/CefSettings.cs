/*
 * Immutable settings with defaults: stack size 10, persisted session cookies, multi-threaded
 * message loop, no external pump, invariant locale, empty cache path and log file name, and no
 * debugging port.
 */
using System.Globalization;

namespace DeepL.Views.Browser.Initialization;

public class CefSettings : ICefSettings
{
    public int? RemoteDebuggingPort { get; init; }

    public string LogFileName { get; init; } = string.Empty;

    public int UncaughtExceptionStackSize { get; init; } = 10;

    public bool PersistSessionCookies { get; init; } = true;

    public string CachePath { get; init; } = string.Empty;

    public bool MultiThreadedMessageLoop { get; init; } = true;

    public bool ExternalMessagePump { get; init; } = false;

    public CultureInfo Locale { get; init; } = CultureInfo.InvariantCulture;

    public uint BackgroundColor { get; init; }
}
