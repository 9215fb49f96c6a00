// Stand-in for CefSharp (not served): the settings handed to Cef.Initialize. Plain properties; nothing reads them
// because no Chromium is started.
using CefSharp.Internals;

namespace CefSharp
{
    public abstract class CefSettingsBase
    {
        public string LogFile { get; set; } = string.Empty;

        public LogSeverity LogSeverity { get; set; }

        public int UncaughtExceptionStackSize { get; set; }

        public int RemoteDebuggingPort { get; set; }

        public CommandLineArgDictionary CefCommandLineArgs { get; } = new();

        public bool PersistSessionCookies { get; set; }

        public string CachePath { get; set; } = string.Empty;

        public bool ExternalMessagePump { get; set; }

        public bool MultiThreadedMessageLoop { get; set; }

        public string Locale { get; set; } = string.Empty;

        public string UserAgent { get; set; } = string.Empty;

        public uint BackgroundColor { get; set; }

        public string? BrowserSubprocessPath { get; set; }
    }

    public enum LogSeverity
    {
        Warning = 3,
        Error = 4,
        Fatal = 5
    }
}

namespace CefSharp.Internals
{
    /// <summary>Command line switches; a switch without value is kept with an empty value.</summary>
    public sealed class CommandLineArgDictionary : System.Collections.Generic.Dictionary<string, string>
    {
        public void Add(string name) => Add(name, string.Empty);
    }
}

namespace CefSharp.WinForms
{
    public class CefSettings : CefSettingsBase
    {
    }
}
