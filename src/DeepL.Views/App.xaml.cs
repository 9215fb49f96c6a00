/*
 * WPF application object that wires global exception handling, startup, shutdown, restart and
 * resource lookup. The constructor registers handlers for dispatcher, AppDomain and
 * unobserved-task exceptions, for Exit and SessionEnding, and for user input; a failure there is
 * stored and reported later in OnStartup. OnStartup either restarts, stops, reports the stored
 * error, or runs InitializeProgram, which starts IPC, checks for updates, initializes the browser,
 * creates the main window, runs onboarding and then shows the window. ShutdownApplication sets
 * IsShuttingDownApplication, which InitializeProgram checks after onboarding, and once set,
 * hasUnhandledException makes later HandleUnhandledException calls do nothing.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Threading;
using DeepL.Utilities.Extensions;
using DeepL.ViewModels.App;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.Installer;
using DeepL.Views.Browser.Initialization;
using DeepL.Views.Ui.Themes;
using DeepL.ViewModels.Messages;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Logging;
using DeepL.Utilities.UiTest;
using DeepL.Views.MainWindow;
using MrMeeseeks.ResXToViewModelGenerator;
using DeepL.ViewModels.Assistant;
using DeepL.Utilities.Culture;
using DeepL.ViewModels.App.FileTranslation;
using DeepL.Utilities.Events;
using DeepL.ViewModels.TrayIcon;
using DeepL.Utilities.BrExt;
using DeepL.Utilities.Program;
using DeepL.Utilities.DI;
using DeepL.Utilities.Native;

namespace DeepL.Views;

/// <summary>
///     Interaction logic for App.xaml
/// </summary>
public partial class App : Application, IApp, IShutdown, IRestart, IAppResourcesProvider, IContainerInstance
{
    /// <summary>
    /// Limit and window length in milliseconds (60,000 ms is one minute) handed to
    /// renderOomRecoveryGate; when its TryRecover returns false, a render-path out-of-memory
    /// exception falls through to HandleUnhandledException.
    /// </summary>
    private const int maxRenderOomRecoveriesPerWindow = 5;
    private const long renderOomRecoveryWindowMs = 60_000;
    private readonly IAppViewModel appViewModel;
    private readonly Lazy<ILogger> logger;
    private readonly IProgram program;
    private readonly IProgramArguments programArguments;
    private readonly ICurrentTextsViewModel currentTextsViewModel;
    private readonly IDisposeOnAppExit disposeOnAppExit;
    /// <summary>
    /// Set only when the constructor's setup block throws; OnStartup then reports it through
    /// HandleCriticalError instead of starting the program.
    /// </summary>
    private readonly Exception? criticalException;
    private readonly IAppInfoViewModel appInfo;
    private readonly Lazy<CefInitializer> browserInitializer;
    private readonly Lazy<IStartMainWindow> startMainWindow;
    private readonly IEventAggregator events;
    private readonly Lazy<IInstaller> installer;
    private readonly INativeMethods nativeMethods;
    private readonly IExeStartFromUserDetector exeStartFromUserDetector;
    private readonly IUiTestManager uiTestManager;
    private readonly IIpcListener ipcListener;
    private readonly Lazy<IAssistantListener> assistantListener;
    private readonly Lazy<IDisplayTrayIcon> displayTrayIcon;
    private readonly INativeMessagingCommunication nativeMessagingCommunication;
    private readonly RenderOomRecoveryGate renderOomRecoveryGate = new(maxRenderOomRecoveriesPerWindow, renderOomRecoveryWindowMs);
    /// <summary>
    /// Set by the first HandleUnhandledException call and never cleared; it stops further error
    /// boxes and makes OnStartup return early.
    /// </summary>
    private bool hasUnhandledException;

    public App(IIpcListener ipcListener,
        IAppViewModel appViewModel,
        IAppInfoViewModel appInfo,
        IEventAggregator events,
        IProgram program,
        IProgramArguments programArguments,
        ICurrentTextsViewModel currentTextsViewModel,
        Lazy<ILogger> logger,
        Lazy<CefInitializer> browserInitializer,
        Lazy<IInstaller> installer,
        Lazy<IStartMainWindow> startMainWindow,
        INativeMethods nativeMethods,
        IExeStartFromUserDetector exeStartFromUserDetector,
        IUiTestManager uiTestManager,
        IDisposeOnAppExit disposeOnAppExit,
        IWindowFlowDirectionUpdater windowFlowDirectionUpdater,
        Lazy<IAssistantListener> assistantListener,
        Lazy<IDisplayTrayIcon> displayTrayIcon,
        INativeMessagingCommunication nativeMessagingCommunication
        )
    {
        this.ipcListener = ipcListener;
        this.appInfo = appInfo;
        this.events = events;
        this.installer = installer;
        this.logger = logger;
        this.browserInitializer = browserInitializer;
        this.startMainWindow = startMainWindow;
        this.appViewModel = appViewModel;
        this.program = program;
        this.programArguments = programArguments;
        this.currentTextsViewModel = currentTextsViewModel;
        this.disposeOnAppExit = disposeOnAppExit;
        this.assistantListener = assistantListener;
        this.displayTrayIcon = displayTrayIcon;
        this.nativeMessagingCommunication = nativeMessagingCommunication;
        this.nativeMethods = nativeMethods;
        this.exeStartFromUserDetector = exeStartFromUserDetector;
        this.uiTestManager = uiTestManager;

        // All handler registration runs inside this try so a failure does not abort construction;
        // TestSignature and InitializeComponent still run afterwards.
        try
        {
            this.logger.Value.Info("======== Application Starting ===============");

            // Exceptions another handler already marked handled are ignored. Recoverable cases set
            // e.Handled so the dispatcher keeps running; anything else goes to
            // HandleUnhandledException with e.Handled left false.
            DispatcherUnhandledException += (_, e) =>
            {
                if (!e.Handled)
                {
                    if (UnhandledExceptionClassifier.IsDwmCompositionDisabled(e.Exception))
                    {
                        this.logger.Value.Warning("Suppressed DWM composition disabled exception: {Exception}",
                            e.Exception);
                        try
                        {
                            // Switches the whole process to software rendering; if this throws
                            // InvalidOperationException it is only logged, and the original
                            // exception is still marked handled.
                            RenderOptions.ProcessRenderMode = RenderMode.SoftwareOnly;
                            this.logger.Value.Warning("Switched to software rendering due to DWM composition disabled");
                        }
                        catch (InvalidOperationException ex)
                        {
                            this.logger.Value.Warning("Could not switch to software rendering: {Exception}", ex);
                        }
                        e.Handled = true;
                        return;
                    }

                    if (UnhandledExceptionClassifier.IsDwmExtendFrameFailure(e.Exception))
                    {
                        this.logger.Value.Warning("Suppressed transient DWM extend-frame failure: {Exception}",
                            e.Exception);
                        e.Handled = true;
                        return;
                    }

                    // Recovery needs all three: an out-of-memory exception, a WPF render-path
                    // origin and a true TryRecover result. Because of the && short-circuit,
                    // TryRecover is only called, with the current tick count, for render-path
                    // out-of-memory exceptions.
                    if (UnhandledExceptionClassifier.IsOutOfMemory(e.Exception) &&
                        UnhandledExceptionClassifier.IsWpfRenderPath(e.Exception) &&
                        renderOomRecoveryGate.TryRecover(Environment.TickCount64))
                    {
                        this.logger.Value.Warning(
                            "Recovered from transient WPF render-path OutOfMemoryException: {Exception}", e.Exception);
                        // Asks for an optimized collection of all generations, non-blocking and
                        // without compaction; in Optimized mode the runtime may decide not to
                        // collect.
                        GC.Collect(GC.MaxGeneration, GCCollectionMode.Optimized, false, false);
                        e.Handled = true;
                        return;
                    }

                    HandleUnhandledException(e.Exception);
                }
            };
            // This event offers no way to mark an exception handled, so DWM cases are only logged.
            // HandleUnhandledException runs only when the runtime reports the process is
            // terminating, and exception objects not derived from Exception are ignored.
            AppDomain.CurrentDomain.UnhandledException += (_, e) =>
            {
                if (e.ExceptionObject is Exception exception)
                {
                    if (UnhandledExceptionClassifier.IsDwmCompositionDisabled(exception))
                    {
                        this.logger.Value.Warning(
                            "DWM composition disabled exception on AppDomain handler; recovery not possible: {Exception}",
                            exception);
                    }
                    else if (UnhandledExceptionClassifier.IsDwmExtendFrameFailure(exception))
                    {
                        this.logger.Value.Warning(
                            "Transient DWM extend-frame failure on AppDomain handler; recovery not possible: {Exception}",
                            exception);
                    }
                    if (e.IsTerminating)
                    {
                       HandleUnhandledException(exception);
                    }
                }
            };
            // Unobserved task exceptions are only logged, with a severity chosen in
            // TaskSchedulerUnobservedTaskException; nothing here marks them observed.
            TaskScheduler.UnobservedTaskException += TaskSchedulerUnobservedTaskException;
            // Disposal runs first and Cleanup sits in finally, so a pending update is still
            // awaited when disposal throws.
            Exit += (_, _) =>
            {
                try
                {
                    // attention: The order of events matters.
                    this.logger.Value.Info(" ======== Application Exit =======");
                    this.disposeOnAppExit.Dispose();
                }
                catch (Exception ex)
                {
                    this.logger.Value.Warning("Exception during application exit: {Exception}", ex);
                }
                finally
                {
                    Cleanup();
                }
            };
            // Cancels Windows session end while an installer update is active; reading
            // installer.Value here creates the lazy installer if it does not exist yet.
            SessionEnding += (_, e) =>
            {
                if (this.installer.Value.IsUpdateActive)
                {
                    e.Cancel = true;
                }
            };
            windowFlowDirectionUpdater.RegisterEventHandler();
            RegisterAppGlobalEventHandlers();
        }
        catch (Exception ex)
        {
            this.logger.Value.Error("Critical exception in App(): {Exception}", ex);
            criticalException = ex;
        }

        // Runs even after a constructor failure; its result is only logged and does not affect
        // startup.
        TestSignature();

        InitializeComponent();
    }

    /// <value>The resource dictionaries.</value>
    public System.Collections.ObjectModel.Collection<ResourceDictionary> ResourceDictionaries => Resources.MergedDictionaries;

    /// <summary>
    /// Set by ShutdownApplication and checked by InitializeProgram right after onboarding, so
    /// startup stops if the user quit during onboarding.
    /// </summary>
    public bool IsShuttingDownApplication { get; private set; }

    /// <summary>
    /// Class handlers registered on Window receive preview mouse-down and key-down from every
    /// window, including ones created later, and report each as app activity; a registration
    /// failure is only logged.
    /// </summary>
    private void RegisterAppGlobalEventHandlers()
    {
        try
        {
            EventManager.RegisterClassHandler(typeof(Window), UIElement.PreviewMouseDownEvent,
                new MouseButtonEventHandler(OnUserActivity));
            EventManager.RegisterClassHandler(typeof(Window), UIElement.PreviewKeyDownEvent,
                new RoutedEventHandler(OnUserActivity));
        }
        catch (Exception ex)
        {
            logger.Value.Error("Could not register app global event handlers: {Exception}", ex);
        }
    }

    private void OnUserActivity(object sender, RoutedEventArgs e)
    {
        appViewModel.SignalAppActivity();
    }

    /// <summary>
    /// Checks the embedded signature of this assembly's file and logs the result. Location is empty
    /// when the assembly was not loaded from a file, and the check is then skipped.
    /// </summary>
    private void TestSignature()
    {
        try
        {
            var assemblyLocation = GetType().Assembly.Location;
            if (!string.IsNullOrEmpty(assemblyLocation))
            {
                var valid = nativeMethods.VerifyEmbeddedSignature(assemblyLocation);
                logger.Value.Info("valid Signature: {IsSigned}", valid);
            }
        }
        catch (Exception ex)
        {
            logger.Value.Error("Exception while verifying Signature: {Exception}", ex);
        }
    }

    /// <summary>
    /// Branches in priority order: a start straight from the exe forces a non-admin restart; an
    /// earlier unhandled exception ends startup silently; a constructor failure is reported and
    /// exits with code 1; an uninstall run does nothing; otherwise the program is initialized.
    /// base.OnStartup runs in finally on every path, including the early returns.
    /// </summary>
    protected override void OnStartup(StartupEventArgs e)
    {
        try
        {
            if (exeStartFromUserDetector.IsAppStartedViaExeFileFromUser)
            {
                logger.Value.Warning("Detected barebone exe start. Restarting proper.");
                Restart(RestartAdminMode.ForceNoAdmin);
            }
            else if (hasUnhandledException)
            {
                return;
            }
            else if (criticalException != null)
            {
                HandleCriticalError(criticalException);
            }
            else
            {
                try
                {
                    if (programArguments.IsUninstall)
                    {
                        return;
                    }
                    logger.Value.Info("DeepL starting with {Arguments}", e.Args);
                    InitializeProgram();
                }
                catch (Exception ex)
                {
                    logger.Value.Error("Critical exception in OnStartup: {Exception}", ex);
                    HandleCriticalError(ex);
                }
            }
        }
        finally
        {
            base.OnStartup(e);
        }
    }

    /// <summary>
    /// Steps run in a fixed sequence: UI-test marker, IPC listener, update check, browser, main
    /// window, first-run routine, statistics, onboarding, then tray icon, window, file translation,
    /// assistant and native messaging. Any exception ends in HandleCriticalError, which shows the
    /// error and exits with code 1.
    /// </summary>
    private void InitializeProgram()
    {
        try
        {
            uiTestManager.TouchFile("running.txt");
            ipcListener.StartListening();
            // The update check is skipped on first run; the first-run routine runs instead, after
            // the main window exists.
            if (!installer.Value.IsFirstRun)
            {
                installer.Value.CheckForUpdates();
            }

            logger.Value.Info("=== Starting DeepL, Version {AppVersion} ===", appInfo.Version);

            if (browserInitializer.Value.Initialize())
            {
                logger.Value.Info("## Initialized cef ##");
            }

            logger.Value.Info("Starting container initialization.");
            // Dispatcher.Invoke runs synchronously on the UI thread, and the first access to
            // startMainWindow.Value happens inside it, so the window is created on that thread.
            Dispatcher.Invoke(() => { MainWindow = (Window)startMainWindow.Value.MainWindow; });

            logger.Value.Info("Container initialized.");

            if (installer.Value.IsFirstRun)
            {
                installer.Value.DoFirstRunRoutine();
            }

            if (!programArguments.IsAutoStart)
            {
                appViewModel.PublishAppStartedStatistic();
            }

            // The tray icon stays hidden during onboarding and is shown below only if no shutdown
            // was requested meanwhile.
            displayTrayIcon.Value.Hide();
            startMainWindow.Value.ShowOnboarding();

            if (IsShuttingDownApplication)
            {
                // user could close the window with X during onboarding
                return;
            }

            displayTrayIcon.Value.Show();
            startMainWindow.Value.Show(programArguments.IsMinimized, programArguments.IsMaximized);
            if (programArguments.IsFileNameValid)
            {
                // A valid file name from the command line is published as a single-file
                // TranslateFile request.
                events.Publish(new TranslateFile([programArguments.FileName], true));
            }
            assistantListener.Value.StartAssistant();

            // Only the message length is logged, not its content, before the message is handed to
            // native messaging.
            if (programArguments.HasNmHostMessage)
            {
                logger.Value.Info("Received native messaging host message via cli, of length {MessageLength}",
                    programArguments.NmHostMessage.Length);
                nativeMessagingCommunication.ProcessReceivedMessage(programArguments.NmHostMessage);
            }
        }
        catch (Exception ex)
        {
            logger.Value.Error("Critical exception in InitializeProgram: {Exception}", ex);
            HandleCriticalError(ex);
        }
    }

    /// <summary>
    /// When the installer allows it, a local handler is attached to program.Exit that restarts
    /// through the installer in the requested admin mode and then detaches itself; otherwise the
    /// app only shuts down.
    /// </summary>
    public void Restart(RestartAdminMode restartAdminMode)
    {
        if (installer.Value.CanRestart)
        {
            program.Exit += OnProgramOnExit;
        }
        ShutdownApplication();
        logger.Value.Info("Restarting the app");

        void OnProgramOnExit()
        {
            installer.Value.Restart(restartAdminMode);
            program.Exit -= OnProgramOnExit;
        }
    }

    /// <summary>
    /// Removes the UI-test marker, flushes buffered statistics and sets the flag before calling
    /// Shutdown, which leads to the Exit handler that disposes services and waits for a pending
    /// update.
    /// </summary>
    public void ShutdownApplication()
    {
        uiTestManager.DeleteFile("running.txt");
        appViewModel.FlushBufferedStatistics();
        IsShuttingDownApplication = true;
        Shutdown();
    }

    private void OnSessionEnding(object? sender, SessionEndingCancelEventArgs e)
    {
        IsShuttingDownApplication = true;
    }

    /// <summary>
    /// Severity depends on the first inner exception and the aggregate: an inner type named
    /// RpcException, matched by name only, logs a warning; out-of-memory logs a warning; anything
    /// else logs an error.
    /// </summary>
    private void TaskSchedulerUnobservedTaskException(object? sender, UnobservedTaskExceptionEventArgs e)
    {
        if (e.Exception.InnerException?.GetType().Name == "RpcException")
        {
            logger.Value.Warning("TaskSchedulerUnobservedTaskException: {Exception}", e.Exception.InnerException);
        }
        else if (UnhandledExceptionClassifier.IsOutOfMemory(e.Exception))
        {
            logger.Value.Warning("TaskSchedulerUnobservedTaskException (OutOfMemory): {Exception}", e.Exception);
        }
        else
        {
            logger.Value.Error("TaskSchedulerUnobservedTaskException: {Exception}", e.Exception);
        }
    }

    /// <summary>
    /// A null exception does nothing; otherwise the exception is reported and the application exits
    /// with code 1.
    /// </summary>
    private void HandleCriticalError(Exception? exception)
    {
        if (exception != null)
        {
            HandleUnhandledException(exception);
            Shutdown(1);
        }
    }

    /// <summary>
    /// Only the first call logs and shows the message box. The box is shown synchronously through
    /// Dispatcher.Invoke, so a caller on another thread blocks until the user dismisses it; a
    /// failure to read the texts or show the box is logged as a warning.
    /// </summary>
    private void HandleUnhandledException(Exception exception)
    {
        if (!hasUnhandledException)
        {
            hasUnhandledException = true;
            if (UnhandledExceptionClassifier.IsOutOfMemory(exception))
            {
                logger.Value.Warning("HandleUnhandledException (OutOfMemory): {Exception}", exception);
            }
            else
            {
                logger.Value.Fatal("HandleUnhandledException: {Exception}", exception);
            }

            Dispatcher.Invoke(() =>
            {
                try
                {
                    var currentTexts = currentTextsViewModel.CurrentTexts;
                    MessageBox.Show(currentTexts.error_system_text, currentTexts.error_system_title,
                        MessageBoxButton.OK, MessageBoxImage.Error);
                }
                catch (Exception ex)
                {
                    logger.Value.Warning("Could not show error message: {Exception}", ex);
                }
            });
        }
    }

    /// <summary>
    /// Called from the Exit handler; waits for an update only if the lazy installer was already
    /// created, so a run that never touched the installer does not create one at exit.
    /// </summary>
    private void Cleanup()
    {
        Dispatcher.Invoke(() =>
        {
            if (installer.IsValueCreated)
            {
                installer.Value.WaitUntilUpdateComplete();
            }
        });
    }

    #region Access to Resources

    /// <summary>
    /// TryFindResource searches the application resources; a missing resource or one of another
    /// type logs an error and yields default for T.
    /// </summary>
    public T? FindResourceByName<T>(string resourceName)
    {
        if (TryFindResource(resourceName) is T value)
        {
            return value;
        }

        logger.Value.Error("Could not find resource {Name} as Type {Type}", resourceName, typeof(T).Name);
        return default;
    }

    /// <summary>
    /// The provider runs only when the lookup returned null, and that miss has already been logged
    /// as an error.
    /// </summary>
    public T? FindResourceByNameOrDefault<T>(string resourceName, Func<T> defaultProvider)
    {
        var value = FindResourceByName<T>(resourceName);
        return value ?? defaultProvider();
    }

    /// <summary>
    /// Same fallback as the overload above, with a fixed value instead of a provider.
    /// </summary>
    public T? FindResourceByNameOrDefault<T>(string resourceName, T defValue)
    {
        var value = FindResourceByName<T>(resourceName);
        return value ?? defValue;
    }

    /// <summary>
    /// Checks presence only, without logging and regardless of the resource's type.
    /// </summary>
    public bool IsResourceExists(string resourceName)
    {
        return TryFindResource(resourceName) != null;
    }

    #endregion

    /// <summary>
    /// Explicit implementation that exposes the WPF dispatcher through IApp, which
    /// DispatcherSchedulerOwner uses to build the main scheduler.
    /// </summary>
    Dispatcher IApp.Dispatcher => Dispatcher;
}
