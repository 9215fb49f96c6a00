/*
 * Carries out a request to close the main window, using either the stored closing behaviour or a
 * caller-supplied override. ShowDialog asks the user and maps the answer to keep-running or
 * shut-down, optionally saving that choice. Keep-running emits on ObserveWindowClose so
 * subscribers can close the window. Shut-down publishes a quit statistic and then shuts the
 * application down. CloseWindowCommand takes the same path with the stored setting.
 */
using DeepL.ViewModels.Close;
using DeepL.ViewModels.Helper;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Windows.Input;
using DeepL.Models.Close;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Statistics.Domain;
using DeepL.Utilities.DI;
using DeepL.Utilities.Events;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Logging;

namespace DeepL.ViewModels.MainWindow;

internal sealed class CloseApplicationBehaviour : ICloseApplicationBehaviour, IContainerInstance
{
    public CloseApplicationBehaviour(ICloseApplicationHandler closingApplicationHandling, IShutdown shutdown, IDisplayCloseDialog displayCloseDialog, IEventPublisher eventPublisher, ILogger logger)
    {
        this.closingApplicationHandling = closingApplicationHandling;
        this.shutdown = shutdown;
        this.displayCloseDialog = displayCloseDialog;
        this.eventPublisher = eventPublisher;
        this.logger = logger;

        CloseWindowCommand = new SimpleCommand(ShowClose);
    }

    public IObservable<Unit> ObserveWindowClose => closeWindowSubject.AsObservable();
    public ICommand CloseWindowCommand { get; }

    public void ShowClose()
    {
        ShowCloseImpl();
    }

    public void ShowClose(ClosingBehavior closingBehaviourOverride)
    {
        ShowCloseImpl(closingBehaviourOverride);
    }

    private void ShowCloseImpl(ClosingBehavior? closingBehaviourOverride = null)
    {
        // An override wins over the stored setting, so ShowClose(ShutDown) quits without a dialog
        // even when the setting is ShowDialog.
        var closingBehaviour = closingBehaviourOverride ?? closingApplicationHandling.ClosingBehavior;
        if (closingBehaviour == ClosingBehavior.ShowDialog)
        {
            var closeDialogResult = displayCloseDialog.Show();
            // Abort leaves everything unchanged: nothing is saved, emitted or shut down.
            if (closeDialogResult.Answer == CloseDialogAnswer.Abort)
            {
                return;
            }

            // Minimize maps to KeepApplicationRunning, and any other non-abort answer maps to
            // ShutDown.
            closingBehaviour = closeDialogResult.Answer == CloseDialogAnswer.Minimize ? ClosingBehavior.KeepApplicationRunning : ClosingBehavior.ShutDown;

            // The saved value is the mapped behaviour, so later closes skip the dialog.
            if (closeDialogResult.SaveChoice)
            {
                closingApplicationHandling.UpdateClosingBehavior(closingBehaviour);
            }
        }

        // A behaviour that is neither of the two handled values falls through and does nothing.
        if (closingBehaviour == ClosingBehavior.KeepApplicationRunning)
        {
            logger.Info("Closing main window and keeping the app running in the background.");
            closeWindowSubject.OnNextUnit();
        }
        else if (closingBehaviour == ClosingBehavior.ShutDown)
        {
            // The quit statistic is published before shutdown begins.
            eventPublisher.Publish(new AppQuitStatistic());
            shutdown.ShutdownApplication();
        }
    }

    private readonly ISubject<Unit> closeWindowSubject = new Subject<Unit>();
    private readonly ICloseApplicationHandler closingApplicationHandling;
    private readonly IShutdown shutdown;
    private readonly IDisplayCloseDialog displayCloseDialog;
    private readonly IEventPublisher eventPublisher;
    private readonly ILogger logger;
}
