using System.Collections.Concurrent;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using DeepL.Utilities.Blacklist;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Native.ActiveWindow;
using DeepL.Utilities.Program;
using DeepL.Utilities.Scheduling;
using FlaUI.Core.AutomationElements;
using FlaUI.Core.EventHandlers;
using FlaUI.UIA3;

namespace DeepL.Utilities.Automation;

internal sealed class AutomationManager : IAutomationManager
{
    private readonly BehaviorSubject<IExternalUiElement?> focusedExternalUiElementSubject = new(null);
    private readonly CompositeDisposable compositeDisposable = new();
    private readonly Subject<AutomationElement> updateSignals = new();
    private readonly ConcurrentDictionary<int, ProcessInfo?> processInfoCache = new();

    private readonly Func<AutomationElement, IExternalUiElement> externalUiElementFactory;
    private readonly ILogger logger;
    private readonly IProcessBlacklistHandling processBlacklistHandling;
    private readonly IProgram program;
    private readonly IHaveBackgroundScheduler haveBackgroundScheduler;
    private readonly IActiveWindowProvider activeWindowProvider;
    private UIA3Automation? automation;
    private FocusChangedEventHandlerBase? focusChangedHandler;
    private bool isObserving;
    private AutomationElement? lastFocusedAutomationElement;
    private readonly object teardownLock = new();

    public AutomationManager(
        Func<AutomationElement, IExternalUiElement> externalUiElementFactory,
        IHaveBackgroundScheduler haveBackgroundScheduler,
        IActiveWindowProvider activeWindowProvider,
        IProgram program,
        ILogger logger,
        IProcessBlacklistHandling processBlacklistHandling)
    {
        this.haveBackgroundScheduler = haveBackgroundScheduler;
        this.activeWindowProvider = activeWindowProvider;
        this.externalUiElementFactory = externalUiElementFactory;
        this.logger = logger;
        this.processBlacklistHandling = processBlacklistHandling;
        this.program = program;

        focusedExternalUiElementSubject.DisposeLaterBy(compositeDisposable);

        updateSignals.Where(_ => isObserving)
            .Where(_ => focusedExternalUiElementSubject is { IsDisposed: false, HasObservers: true })
            .ObserveOn(haveBackgroundScheduler.BackgroundScheduler)
            .Subscribe(UpdateFocusedExternalUiElement)
            .DisposeLaterBy(compositeDisposable);
    }

    public IObservable<IExternalUiElement?> ObserveExternalElementFocus
        => focusedExternalUiElementSubject.AsObservable();

    public IExternalUiElement? FocusedExternalUiElement
    {
        get
        {
            if (focusedExternalUiElementSubject.IsDisposed)
                return null;

            return focusedExternalUiElementSubject.Value;
        }
    }

    public bool IsObserving
    {
        get => isObserving;
        set
        {
            if (isObserving && !value)
            {
                DeactivateObservation();
                isObserving = false;
            }
            else if (!isObserving && value)
            {
                if (ActivateObservation())
                    isObserving = true;
            }
        }
    }

    private bool ActivateObservation()
    {
        if (isObserving)
            return true;

        try
        {
            automation ??= new UIA3Automation();
            focusChangedHandler ??= automation.RegisterFocusChangedEvent(OnNextUpdateSignal);
            return true;
        }
        catch (Exception ex)
        {
            logger.Error("Could not activate external observation: {Exception}", ex);
            automation?.Dispose();
            automation = null;
            focusChangedHandler?.Dispose();
            focusChangedHandler = null;

            DeactivateObservation();

            return false;
        }
    }

    private void DeactivateObservation()
    {
        SendUiElement(null);

        // Unsubscribing from UIA's FocusChanged invokes _clientUi.RemoveFocusChangedEventHandler,
        // which is a COM messages call and must occur on a MTA thread. Otherwise, it will hang.
        // UIA classes should generally be used from MTA threads only.
        // However, FlaUI's "UIA3Automation" desires execution on an STA thread (and will complain otherwise), but does not enforce that. All other estimated classes do, but the UIA3 one is
        // missing this clause. Hence, Task.Run would lead to using the ThreadPool, which is MTA.
        // Another Task scheduler than Task.Factory.StartNew(..., TaskCreationOption.LongRunning, TaskScheduler.Default) didn't help.
        // When using SynchronizationContext.Current, it's STA too.
        // Hence, we explicitly require a new MTA thread for tear down purposes.
        if (Thread.CurrentThread.GetApartmentState() == ApartmentState.STA)
        {
            // Using Thread.Abort is not an option (not supported by .NETCore).
            // Suspend, Resume are obsolete since Windows 7 and P/Invoke recommends wait or sleep calls instead.
            // Invoking Sleep in UIA3Automation.RemoveFocusChangedEventHandlerInternal does not help neither.
            var tearDownThread = new Thread(TearDownAutomation)
                {
                    IsBackground = true,
                    Name = "AutomationManager UIA teardown"
                };
            tearDownThread.SetApartmentState(ApartmentState.MTA);
            tearDownThread.Start();
        }
        else
        {
            TearDownAutomation();
        }
    }

    private void TearDownAutomation()
    {
        lock (teardownLock)
        {
            try
            {
                if (focusChangedHandler != null)
                {
                    automation?.UnregisterFocusChangedEvent((FocusChangedEventHandlerBase)focusChangedHandler);
                    focusChangedHandler.Dispose();
                    focusChangedHandler = null;
                }

                automation?.Dispose();
                automation = null;
            }
            catch (Exception ex)
            {
                try
                {
                    logger.Warning("Could not deactivate external observation: {Exception}", ex);
                }
                catch
                {
                }
            }
        }
    }

    public void Refresh()
    {
        if (isObserving && lastFocusedAutomationElement is not null)
        {
            haveBackgroundScheduler.BackgroundScheduler.Schedule(
                () => { OnNextUpdateSignal(lastFocusedAutomationElement); });
        }
    }

    private void OnNextUpdateSignal(AutomationElement automationElement)
    {
        if (!updateSignals.IsDisposed && isObserving)
        {
            lastFocusedAutomationElement = automationElement;
            updateSignals.OnNext(automationElement);
        }
    }

    private void UpdateFocusedExternalUiElement(AutomationElement? automationElement)
    {
        int processId = 0;
        try
        {
            if (automationElement is null || !automationElement.Properties.ProcessId.IsSupported)
            {
                SendUiElement(null);
                return;
            }

            processId = automationElement.Properties.ProcessId;

            if (processId == program.ProcessId)
                return;

            if (CheckForBlacklistedProcess(processId))
            {
                SendUiElement(null);
                return;
            }

            if (activeWindowProvider.ActiveWindow.ActiveWindowProcessId != processId)
                return;

            if (automationElement.Properties.IsPassword.TryGetValue(out var isPassword) && isPassword)
            {
                SendUiElement(null);
                return;
            }

            SendUiElement(automationElement);
        }
        catch (UnauthorizedAccessException)
        {
            var processName = GetProcessInfo(processId)?.ProcessName ?? string.Empty;
            logger.Info("Could not update focused external ui element due access rights for process {0}", processName);
            SendUiElement(null);
        }
        catch (System.Runtime.InteropServices.COMException)
        {
            logger.Debug("Could not update focused external ui element due to COMException ");
            SendUiElement(null);
        }
        catch (Exception ex)
        {
            logger.Debug("Could not update focused external ui element: {Exception} ", ex);
            SendUiElement(null);
        }
    }

    private bool CheckForBlacklistedProcess(int processId)
    {
        var processInfo = GetProcessInfo(processId);
        if (processInfo is null)
            return true;

        return processBlacklistHandling.IsProcessBlacklisted(processInfo, false, true) !=
               BlacklistCheckResult.NotBlacklisted;
    }

    private ProcessInfo? GetProcessInfo(int processId)
    {
        if (processId == 0)
            return null;

        if (!processInfoCache.TryGetValue(processId, out var info))
        {
            info = new ProcessInfo(processId);
            processInfoCache.TryAdd(processId, info);
        }

        return info;
    }

    private void SendUiElement(AutomationElement? automationElement)
    {
        if (focusedExternalUiElementSubject.IsDisposed)
            return;

        focusedExternalUiElementSubject.OnNext(automationElement != null ? externalUiElementFactory(automationElement) : null);
    }

    public void Dispose()
    {
        DeactivateObservation();
        compositeDisposable.Dispose();
    }
}
