/*
 * Read-only settings that CefWrapper.Initialize copies into CefSharp's own settings, including the
 * cache path it also cleans before starting CEF.
 */
using System.Globalization;
using System.Runtime.Versioning;

namespace DeepL.Views.Browser.Initialization;

public interface ICefSettings
{
    string LogFileName { get; }

    int UncaughtExceptionStackSize { get; }

    int? RemoteDebuggingPort { get; }

    bool PersistSessionCookies { get; }

    string CachePath { get; }

    bool ExternalMessagePump { get; }

    bool MultiThreadedMessageLoop { get; }

    CultureInfo Locale { get; }

    uint BackgroundColor { get; }
}
