// Stand-in for CefSharp (not served): the static entry points. Initialize starts no Chromium; it only records that
// initialization succeeded, so IsInitialized reads true and browsers can be "created". The versions name the stand-in.
using System.Threading.Tasks;

namespace CefSharp
{
    public static class Cef
    {
        private const string StandInVersion = "0.0.0 (CefSharp stand-in)";

        public static string ChromiumVersion => StandInVersion;

        public static string CefVersion => StandInVersion;

        public static string CefSharpVersion => StandInVersion;

        public static bool Initialize(CefSettingsBase settings, bool performDependencyCheck) =>
            Core.Cef.Initialize(settings);
    }

    public static class CefSharpSettings
    {
        public static bool ConcurrentTaskExecution { get; set; }
    }
}

namespace CefSharp.Core
{
    public static class Cef
    {
        private static readonly CookieManager globalCookieManager = new();

        /// <summary>null until Initialize was called, then whether it succeeded.</summary>
        public static bool? IsInitialized { get; private set; }

        // There is no CEF UI thread: work runs on the default task scheduler.
        public static TaskFactory UIThreadTaskFactory { get; } = new();

        public static ICookieManager? GetGlobalCookieManager() => IsInitialized == true ? globalCookieManager : null;

        internal static CookieManager GlobalCookieManager => globalCookieManager;

        internal static bool Initialize(CefSettingsBase settings)
        {
            IsInitialized = true;
            return true;
        }
    }
}
