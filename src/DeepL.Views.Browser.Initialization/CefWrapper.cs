/*
 * Starts the global CefSharp runtime from an ICefSettings object and reports whether it is usable.
 * Initialize refuses to run once this wrapper or the library loader has failed. Otherwise it
 * clears the CEF cache (fully when the CEF version differs from the one recorded at the last
 * start), builds CefSharp settings with a fixed set of command-line switches and calls
 * Cef.Initialize. On success all cookies are deleted; on failure dependency diagnostics are
 * logged. The shared IsError flag, set by a failed start or any caught CefSharp exception, makes
 * IsInitialized and StartInUiThreadAsync short-circuit afterwards.
 */
using CefSharp;
using CefSharp.Internals;
using CefSharp.Web;
using CefSharp.WinForms;
using DeepL.ViewModels.Browser;
using DeepL.ViewModels.OptionsHandling;
using DeepL.ViewModels.Oidc;
using DeepL.ViewModels.Routing;
using DeepL.Utilities.DI;
using DeepL.Utilities.FileSystem;
using DeepL.Utilities.Logging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace DeepL.Views.Browser.Initialization;

internal sealed class CefWrapper : ICefWrapper, IContainerInstance
{
    private readonly ILogger logger;

    private readonly IFileSystem fileSystem;

    private readonly IDeepLUserAgentViewModel userAgentViewModel;

    private readonly ICefPathProvider cefPathProvider;

    private readonly ICefLibraryLoader cefLibraryLoader;

    private readonly ICefVersionProvider cefVersionProvider;

    private readonly ICefConfigurationHandlingProxy cefConfigurationHandlingProxy;

    private readonly IReadDeveloperOptionsProxy readDeveloperOptionsProxy;
    
    private readonly IServerInformationViewModel serverInformationViewModel;

    /// <summary>
    /// Computed on each read: false whenever IsError is set, otherwise CefSharp is asked, and any
    /// exception from that query becomes false plus IsError.
    /// </summary>
    public bool IsInitialized => IsInitializedImpl();

    /// <summary>
    /// Set only by a failed Cef.Initialize or by LogCefError, and nothing here clears it once true,
    /// so one failure disables Initialize, IsInitialized and StartInUiThreadAsync for this
    /// instance.
    /// </summary>
    public bool IsError { get; private set; }

    public CefWrapper(ILogger logger, IFileSystem fileSystem, IDeepLUserAgentViewModel userAgentViewModel, ICefPathProvider cefPathProvider, ICefLibraryLoader cefLibraryLoader, IReadDeveloperOptionsProxy readDeveloperOptionsProxy, IServerInformationViewModel serverInformationViewModel, ICefVersionProvider cefVersionProvider, ICefConfigurationHandlingProxy cefConfigurationHandlingProxy)
    {
        // Installs the converter below into CefSharp's static time utilities before any CEF call,
        // so CefSharp's base-time values pass through it.
        CefTimeUtils.UseBaseTimeConveter(new DeepLCefBaseTimeConverter());
        this.logger = logger;
        this.fileSystem = fileSystem;
        this.userAgentViewModel = userAgentViewModel;
        this.cefPathProvider = cefPathProvider;
        this.cefLibraryLoader = cefLibraryLoader;
        this.readDeveloperOptionsProxy = readDeveloperOptionsProxy;
        this.serverInformationViewModel = serverInformationViewModel;
        this.cefVersionProvider = cefVersionProvider;
        this.cefConfigurationHandlingProxy = cefConfigurationHandlingProxy;
    }

    public bool Initialize(ICefSettings cefSettings)
    {
        // A failure in either this wrapper or the native library loader makes every later call
        // return false without touching the cache or CefSharp.
        if (IsError || cefLibraryLoader.IsError)
        {
            return false;
        }

        // The cefsharp cache is cleaned up before initialization; on a new CEF version it is deleted completely.
        bool wasCefCacheHandlingPerformed = HandleCacheCleanup(cefSettings.CachePath);
        // The finally block records the current CEF version whenever the cleanup above succeeded,
        // whether Cef.Initialize then succeeds, fails or throws. A failed cleanup leaves the old
        // version stored, so the next start cleans again.
        try
        {
            string cachePath = cefSettings.CachePath;
            // Folder creation errors are swallowed, so initialization continues and CefSharp
            // receives the path as is.
            CreateCacheFolder(cachePath);

            CefSharp.WinForms.CefSettings cefSharpSettings = new CefSharp.WinForms.CefSettings
            {
                LogFile = cefSettings.LogFileName,
                LogSeverity = LogSeverity.Warning,
                UncaughtExceptionStackSize = cefSettings.UncaughtExceptionStackSize,
            };
            // A debugging port also allows DevTools connections from any origin.
            if (cefSettings.RemoteDebuggingPort is { } portNumber)
            {
                cefSharpSettings.RemoteDebuggingPort = portNumber;
#pragma warning disable CA1861
                cefSharpSettings.CefCommandLineArgs.Add("remote-allow-origins", "*");
#pragma warning restore CA1861
            }
            cefSharpSettings.PersistSessionCookies = cefSettings.PersistSessionCookies;
            cefSharpSettings.CachePath = cachePath;
            cefSharpSettings.ExternalMessagePump = cefSettings.ExternalMessagePump;
            cefSharpSettings.MultiThreadedMessageLoop = cefSettings.MultiThreadedMessageLoop;
            cefSharpSettings.Locale = cefSettings.Locale.Name;
            cefSharpSettings.UserAgent = userAgentViewModel.WithOs;
            // This is a static CefSharp setting, so it applies to the whole process rather than to
            // this settings object.
            CefSharpSettings.ConcurrentTaskExecution = true;
            cefSharpSettings.CefCommandLineArgs.Add("disable-gpu");
            cefSharpSettings.CefCommandLineArgs.Add("disable-gpu-compositing");
            cefSharpSettings.CefCommandLineArgs.Add("enable-begin-frame-scheduling");
            cefSharpSettings.CefCommandLineArgs.Add("disable-gpu-vsync");
#pragma warning disable CA1861
            cefSharpSettings.CefCommandLineArgs.Add("renderer-process-limit", "1");
#pragma warning restore CA1861
            cefSharpSettings.CefCommandLineArgs.Add("no-sandbox"); // prevent the network service process from sandboxing and blocking network access
            cefSharpSettings.CefCommandLineArgs.Add("disable-extensions"); // prevent the network service process from downloading extensions
            cefSharpSettings.CefCommandLineArgs.Add("disable-pdf-extension"); // prevent the network service process from downloading pdf extension
            cefSharpSettings.CefCommandLineArgs.Add("--disable-pinch"); // prevent zoom on mobile or touch devices  (e.g. Surface)
            cefSharpSettings.CefCommandLineArgs.Add("enable-media-stream");
            cefSharpSettings.CefCommandLineArgs.Add("disable-background-networking");
            cefSharpSettings.CefCommandLineArgs.Add("disable-component-update"); // prevents downloading maintenance stuff
            cefSharpSettings.CefCommandLineArgs.Add("disable-domain-reliability");
            cefSharpSettings.CefCommandLineArgs.Add("disable-sync");
            cefSharpSettings.CefCommandLineArgs.Add("no-pings");
#pragma warning disable CA1861
            cefSharpSettings.CefCommandLineArgs.Add("disable-features", "OptimizationHints,Translate,MediaRouter"); // optimization hints: downloads ML models, Translate: translation, MediaRouter: casting...
#pragma warning restore CA1861
            
            // Any route server other than production adds the request-handling testing switch.
            if (serverInformationViewModel.RouteServerViewModel != RouteServerViewModel.Prod)
            {
#pragma warning disable CA1861
                cefSharpSettings.CefCommandLineArgs.Add("disable-request-handling-for-testing");
#pragma warning restore CA1861
            }

            cefSharpSettings.BackgroundColor = cefSettings.BackgroundColor;

            // Without a base path, BrowserSubprocessPath is left at CefSharp's default.
            if (!string.IsNullOrEmpty(cefPathProvider.CefBasePath))
            {
                string browserSubprocessPath = Path.Combine(cefPathProvider.CefBasePath, "CefSharp.BrowserSubprocess.exe");
                logger.Debug("Locating BrowserSubprocess.exe at: " + browserSubprocessPath);
                cefSharpSettings.BrowserSubprocessPath = browserSubprocessPath;
            }

            // When the developer option SimulateCefError is set, the && short-circuits:
            // Cef.Initialize is never called and the failure branch runs as if CEF had failed. The
            // built-in dependency check is off; missing files are only looked for after a failure.
            bool isCefInitialized = !readDeveloperOptionsProxy.SimulateCefError && Cef.Initialize(cefSharpSettings, performDependencyCheck: false);
            IsError = !isCefInitialized;
            if (!isCefInitialized)
            {
                logger.Warning("CEFSharp initialization failed.");
                LogCefInitFailureDiagnostics(cefSharpSettings);
            }
            else
            {
                using ICookieManager cookieManager = CefSharp.Core.Cef.GetGlobalCookieManager()!;
                // Runs only after a successful start and deletes every cookie in the global store,
                // so cookies persisted by earlier runs are gone.
                cookieManager.DeleteCookies();
            }

            return isCefInitialized;
        }
        catch (Exception exception)
        {
            LogCefError(exception);
            return false;
        }
        finally
        {
            if (wasCefCacheHandlingPerformed)
            {
                cefConfigurationHandlingProxy.LastStartedCefVersion = cefVersionProvider.CefVersion;
            }
        }
    }

    /// <summary>
    /// IsError is read before CefSharp is queried. An exception from the query goes through
    /// LogCefError, which also sets IsError, so later reads return false without touching CefSharp.
    /// </summary>
    private bool IsInitializedImpl()
    {
        try
        {
            if (IsError)
            {
                return false;
            }
            return IsCefInitialized();
        }
        catch (Exception ex)
        {
            LogCefError(ex);
            return false;
        }

    }

    /// <summary>
    /// Kept out of line so the reference to CefSharp.Core.Cef is compiled only when this method is
    /// called, letting a failure to load that type be caught by IsInitializedImpl; a null
    /// IsInitialized counts as not initialized.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool IsCefInitialized()
    {
        return CefSharp.Core.Cef.IsInitialized ?? false;
    }

    /// <inheritdoc/>
    public Task StartInUiThreadAsync(Action action)
    {
        // Before a successful start or after any error, the action is dropped and an
        // already-completed task is returned, so awaiting it does not show whether the action ran.
        if (!IsInitialized || IsError)
        {
            return Task.CompletedTask;
        }

        return CefSharp.Core.Cef.UIThreadTaskFactory.StartNew(action);
    }

    /// <summary>
    /// With no recorded version, an existing cache folder is treated as coming from an unknown
    /// version and wiped fully. With a recorded version, any ordinal mismatch (stored "1.0" against
    /// current "1.1") wipes fully, while a match clears only Default/Cache. Returns true unless
    /// deletion threw.
    /// </summary>
    internal bool HandleCacheCleanup(string cachePath)
    {
        string? lastStartedVersion = cefConfigurationHandlingProxy.LastStartedCefVersion;
        bool isNewCefVersion = string.IsNullOrEmpty(lastStartedVersion)
            ? fileSystem.IsDirectoryExists(cachePath)
            : !string.Equals(lastStartedVersion, cefVersionProvider.CefVersion, StringComparison.Ordinal);

        return TryDeleteCefCacheFolder(cachePath, isNewCefVersion);
    }

    private bool TryDeleteCefCacheFolder(string cacheBasePath, bool deleteFullCache)
    {
        try
        {
            // A full wipe clears the base cache folder; otherwise only its Default\Cache subfolder
            // is cleared. A folder that does not exist still counts as success.
            string cachePath = deleteFullCache
                ? cacheBasePath
                : Path.Combine(cacheBasePath, "Default", "Cache");
            if (fileSystem.IsDirectoryExists(cachePath))
            {
                logger.Info($"Deleting old cefsharp cache at {cachePath} (fullDelete={deleteFullCache})");
                fileSystem.DeleteDirectoryContents(cachePath, false);
            }
            return true;
        }
        catch (Exception exception)
        {
            logger.Warning($"Exception while deleting old cefsharp internal cache: {exception.GetType()} ({exception.Message})");
            return false;
        }
    }

    private void CreateCacheFolder(string cachePath)
    {
        try
        {
            if (!fileSystem.IsDirectoryExists(cachePath))
            {
                fileSystem.CreateDirectory(cachePath);
            }
        }
        catch
        {
        }
    }

    private void LogCefInitFailureDiagnostics(CefSharp.WinForms.CefSettings settings)
    {
        // The most common cause of CefSharp failing to initialize is a missing/blocked native dependency of the CEF core,
        // so we gather lightweight diagnostics to make such reports self-explanatory.
        // Catch all exception because this is a best effort and we don't want to break the app instead.
        try 
        {
            // Logs the subprocess path actually handed to CefSharp and whether that file exists.
            string? subprocessPath = settings.BrowserSubprocessPath;
            if (subprocessPath is not null && !string.IsNullOrEmpty(subprocessPath))
            {
                logger.Warning("CEF browser subprocess executable: path={Path}, exists={Exists}",
                    subprocessPath, fileSystem.IsFileExists(subprocessPath));
            }
            else
            {
                logger.Warning("CEF browser subprocess path was not set (CefBasePath is empty).");
            }

            string? cefBasePath = cefPathProvider.CefBasePath;
            // Without a base path there is no folder to scan, so only the subprocess line above is
            // logged.
            if (string.IsNullOrEmpty(cefBasePath))
            {
                return;
            }

            // Limit check to binaries which actually affect CefSharp (e.g. not cef_sandbox.lib)
            // Also include the essential resource packs as they are as important as the DLLs in case of corrupt installations
            const bool checkOptional = false;
            const bool packLoadingDisabled = false;
            const string locale = "en-US";
            // Checks the base folder as both library and resource folder, plus the subprocess
            // executable and the locales/en-US.pak pack. Optional files are skipped and pack
            // loading is treated as enabled; the returned list names the missing files.
            List<string> missingDependencies = DependencyChecker.CheckDependencies(
                checkOptional,
                packLoadingDisabled,
                cefBasePath,
                cefBasePath,
                subprocessPath ?? string.Empty,
                Path.Combine("locales", locale + ".pak")
            );
            if (missingDependencies.Count == 0)
            {
                // If no files are missing it is most likely a launch or permission issue, e.g. restriced folder access.
                logger.Warning("CEF dependency check found no missing files; the failure is likely a launch or " +
                               "permission issue rather than a missing dependency.");
            }
            else
            {
                logger.Warning("CEF dependency check found missing files: {MissingDependencies}",
                    string.Join(", ", missingDependencies));
            }
        }
        catch (Exception exception)
        {
            logger.Warning("Failed to gather CEF initialization failure diagnostics: {Exception}", exception);
        }
    }

    /// <summary>
    /// CallerMemberName fills in the calling method's name for the log. Setting IsError here is
    /// what makes a single caught exception disable this wrapper.
    /// </summary>
    private void LogCefError(Exception ex, [CallerMemberName] string? memberName = null)
    {
        logger.Error("Exception in {Class}.{Method}: {Exception}",
            nameof(CefWrapper), memberName ?? "<unspecified>", ex);
        IsError = true;
    }
}

/// <summary>
/// Converts between DateTime and CefSharp's base time, which for dates from 1601 on is the count of
/// microseconds since 1601-01-01 UTC. Earlier dates become negative values shifted by a fixed tick
/// offset.
/// </summary>
internal sealed class DeepLCefBaseTimeConverter : IBaseTimeConverter
{
    private static readonly DateTime utcWindowsEpoch = DateTime.SpecifyKind(new DateTime(1601, 1, 1), DateTimeKind.Utc);

    public DateTime FromBaseTimeToDateTime(long val)
    {

        // Example: val 1 gives 10 file-time units, that is 1601-01-01 00:00:00.000001 UTC,
        // returned in local time by FromFileTime.
        var nanoSec = val * 10; // Convert to 100-nanosecond intervals

        var unixEpochEnd = 2650467743999999999L;
        // Values past this fixed cap map straight to DateTime.MaxValue.
        if (nanoSec > unixEpochEnd)
        {
            return DateTime.MaxValue;
        }
        // Negative values, which FromFileTime does not accept, are shifted by a fixed tick offset
        // and read as UTC ticks. A result of zero or below clamps to DateTime.MinValue, and both
        // paths return local time.
        if (nanoSec < 0)
        {
            long converted = nanoSec + 504911232000000000L;
            return converted <= 0
                ? DateTime.MinValue.ToLocalTime()
                : new DateTime(converted, DateTimeKind.Utc).ToLocalTime();
        }

        return DateTime.FromFileTime(nanoSec);
    }

    /// <summary>
    /// Works as the inverse of the method above: it normalizes to UTC, then divides 100-ns
    /// file-time units by 10, so 1601-01-01 00:00:00.000001 UTC becomes 1.
    /// </summary>
    public long FromDateTimeToBaseTime(DateTime dateTime)
    {
        var dateTimeUtc = dateTime.ToUniversalTime();

        // Dates before 1601 cannot be converted to a file time.
        if (dateTimeUtc < utcWindowsEpoch)
        {
            // Pre-1601 dates use the same fixed tick offset as the negative branch above, giving a
            // negative result.
            return (dateTimeUtc.Ticks - 504911232000000000L) / 10L;
        }

        // Use the standard conversion because the date/time is at least 1601.
        return dateTimeUtc.ToFileTimeUtc() / 10;
    }
}
