/*
 * Publishes whether the process runs with administrator rights as an observable value. The
 * constructor queues one background check through the PowerShell executor, and readers see Unknown
 * until that check finishes. The check's result is pushed into a behavior subject. Any failure or
 * timeout pushes IsNotAdmin instead. Late subscribers therefore still receive the latest value,
 * and reading AdminStatus never blocks.
 */
using System.IO;
using DeepL.Utilities.DI.Attributes;
using DeepL.Utilities.DI;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Performance;
using DeepL.Utilities.Scheduling;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using DeepL.Utilities.Extensions;

namespace DeepL.Utilities.Shell;

public interface ICurrentAdminStatus
{
    AdminStatus AdminStatus { get; }
    IObservable<AdminStatus> ObserveAdminStatusChanges { get; }
}

internal class CurrentAdminStatus : ICurrentAdminStatus, IContainerInstance
{
    public AdminStatus AdminStatus => adminStatusSubject.Value;

    public IObservable<AdminStatus> ObserveAdminStatusChanges => adminStatusSubject.AsObservable();
    /// <summary>
    /// Starts at Unknown so subscribers receive a value at once; each later result replaces it and
    /// is replayed to new subscribers.
    /// </summary>
    private readonly BehaviorSubject<AdminStatus> adminStatusSubject = new(AdminStatus.Unknown);

    public CurrentAdminStatus(IPowerShellExecutor powerShellExecutor,
                              IHaveBackgroundScheduler haveBackgroundScheduler,
                              ILogger logger)
    {
        haveBackgroundScheduler.BackgroundScheduler.ScheduleAsync(async () =>
        {
            try
            {
                using var cancellationTokenSource = new CancellationTokenSource();
                // Bounds the check to five seconds; if the token fires, the cancellation lands in
                // the first catch and the status falls back to IsNotAdmin.
                cancellationTokenSource.CancelAfter(TimeSpan.FromSeconds(5));

                var isAdmin = await powerShellExecutor.HasAdminRightsAsync(cancellationTokenSource.Token);

                logger.Info("App is in admin: '{AdminStatus}'", isAdmin);
                adminStatusSubject.OnNext(isAdmin ? AdminStatus.IsAdmin : AdminStatus.IsNotAdmin);
            }
            catch (OperationCanceledException exception)
            {
                logger.Warning("Determining admin status was cancelled: {EXception}", exception);
                adminStatusSubject.OnNext(AdminStatus.IsNotAdmin);
            }
            catch (Exception exception) when (exception is FileNotFoundException or FileLoadException)
            {
                logger.Warning("Could not determine admin status: {Exception}", exception);
                adminStatusSubject.OnNext(AdminStatus.IsNotAdmin);
            }
            catch (Exception exception)
            {
                // Any other failure is logged as an error rather than a warning, but the status
                // still resolves to IsNotAdmin so subscribers are not left at Unknown.
                logger.Error("Could not determine admin status: {Exception}", exception);
                adminStatusSubject.OnNext(AdminStatus.IsNotAdmin);
            }

        });
    }
}

public enum AdminStatus
{
    Unknown = 0,
    IsAdmin = 1,
    IsNotAdmin = 2,
    Admin = IsAdmin, // revision skew: Installer, SpeechPlayer, EnvironmentInfoViewModel
    NotAdmin = IsNotAdmin, // revision skew: SpeechPlayer
    Yes = IsAdmin // revision skew: MainWindowTitleViewModel
}
