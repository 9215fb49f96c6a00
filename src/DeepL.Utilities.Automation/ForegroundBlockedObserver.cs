using System.Reactive.Linq;
using DeepL.Utilities.Blacklist;
using DeepL.Utilities.DI;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Native.ActiveWindow;
using DeepL.Utilities.Scheduling;

namespace DeepL.Utilities.Automation;

[Hidden]
internal sealed class ForegroundBlockedObserver : IForegroundBlockedObserver
{
    private static readonly TimeSpan PollInterval = TimeSpan.FromSeconds(1);

    private readonly IActiveWindowProvider activeWindowProvider;
    private readonly IProcessBlacklistHandling processBlacklistHandling;
    private readonly IHaveBackgroundScheduler haveBackgroundScheduler;
    private readonly ILogger logger;

    private IntPtr cachedWindowHandle;
    private ProcessInfo? cachedProcessInfo;

    public ForegroundBlockedObserver(
        IActiveWindowProvider activeWindowProvider,
        IProcessBlacklistHandling processBlacklistHandling,
        IHaveBackgroundScheduler haveBackgroundScheduler,
        ILogger logger)
    {
        this.activeWindowProvider = activeWindowProvider;
        this.processBlacklistHandling = processBlacklistHandling;
        this.haveBackgroundScheduler = haveBackgroundScheduler;
        this.logger = logger;
    }

    public IObservable<bool> ObserveForegroundBlocked =>
        Observable
            .Interval(PollInterval, haveBackgroundScheduler.BackgroundScheduler)
            .StartWith(0)
            .Select(_ => IsForegroundProcessBlocked())
            .DistinctUntilChanged();

    private bool IsForegroundProcessBlocked()
    {
        try
        {
            var activeWindow = activeWindowProvider.ActiveWindow;
            if (activeWindow.IsOwnWindow)
                return false;

            var processInfo = GetProcessInfo(activeWindow);
            return processBlacklistHandling.IsProcessBlacklisted(processInfo, false, true) != BlacklistCheckResult.NotBlacklisted;
        }
        catch (Exception ex)
        {
            logger.Debug("Could not determine whether the foreground process is blocked: {Exception}", ex);
            return false;
        }
    }

    private ProcessInfo GetProcessInfo(ActiveWindow activeWindow)
    {
        if (cachedProcessInfo is null || cachedWindowHandle != activeWindow.WindowHandle)
        {
            cachedWindowHandle = activeWindow.WindowHandle;
            cachedProcessInfo = new ProcessInfo(activeWindow.ActiveWindowProcessId);
        }

        return cachedProcessInfo;
    }
}
