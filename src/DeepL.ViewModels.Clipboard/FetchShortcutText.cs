/*
 * Watches for clipboard changes and, on each shortcut press, copies the selection from the
 * foreground program and reads it. The constructor registers a callback through the wrapper
 * factory. That callback counts clipboard changes and signals clipboardUpdates. Presses are moved
 * to the main scheduler, and FetchAsync runs once per press. FetchAsync listens for the next
 * signal, sends the copy key, and then either reads the clipboard or gives up after the timeout.
 * Dispose releases the wrapper and the subject together.
 */
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Reactive.Threading.Tasks;
using DeepL.Models.Browser;
using DeepL.Models.Session;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Native;
using DeepL.Utilities.Native.ActiveWindow;
using DeepL.Utilities.Program;
using DeepL.Utilities.Scheduling;

namespace DeepL.ViewModels.Clipboard;

// Each time the shortcut fires: sends the copy key into the foreground program, waits for the clipboard to change
// and reads it. Nothing copied within the timeout (no selection) gives empty contents.
internal sealed class FetchShortcutText : IFetchShortcutText
{
    /// <summary>
    /// Signalled once per callback call; FetchAsync waits only for the first signal after it
    /// subscribes.
    /// </summary>
    private readonly Subject<Unit> clipboardUpdates = new();
    private readonly CompositeDisposable compositeDisposable = new();
    private readonly IFetchShortcutTextConfiguration configuration;
    private readonly IActiveWindowProvider activeWindowProvider;
    private readonly INativeMethods nativeMethods;
    private readonly IClipboardReader clipboardReader;
    private readonly ILogger logger;
    private readonly IHaveBackgroundScheduler haveBackgroundScheduler;
    private readonly ISessionManager sessionManager;
    /// <summary>
    /// Counts callback calls, raised with Interlocked in the callback; each result carries the
    /// value read when FetchAsync builds it.
    /// </summary>
    private int sequenceNumber;

    public IObservable<ShortcutText> ObserveClipboardTexts { get; }

    public FetchShortcutText(
        IObservable<Unit> shortcutPressed,
        IFetchShortcutTextConfiguration configuration,
        IActiveWindowProvider activeWindowProvider,
        INativeMethods nativeMethods,
        IClipboardReader clipboardReader,
        ILogger logger,
        IProgram program,
        IHaveMainScheduler haveMainScheduler,
        IHaveBackgroundScheduler haveBackgroundScheduler,
        Func<Action, IHwndSourceWrapper> hwndSourceWrapperFactory,
        ISessionManager sessionManager)
    {
        this.configuration = configuration;
        this.activeWindowProvider = activeWindowProvider;
        this.nativeMethods = nativeMethods;
        this.clipboardReader = clipboardReader;
        this.logger = logger;
        this.haveBackgroundScheduler = haveBackgroundScheduler;
        this.sessionManager = sessionManager;

        // The wrapper is kept in compositeDisposable, so the callback stays registered until
        // Dispose.
        hwndSourceWrapperFactory(() =>
            {
                Interlocked.Increment(ref sequenceNumber);
                clipboardUpdates.OnNextUnit();
            })
            .DisposeLaterBy(compositeDisposable);

        // FromAsync starts FetchAsync only when subscribed, and Concat subscribes to one at a
        // time, so fetches run in press order and a press during a fetch waits for it to finish.
        ObserveClipboardTexts = shortcutPressed
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Select(_ => Observable.FromAsync(FetchAsync))
            .Concat();
    }

    private async Task<ShortcutText> FetchAsync()
    {
        sessionManager.Signal();
        // Read before the copy key is sent, so the result names the window that was in front when
        // the shortcut was pressed.
        var activeWindow = activeWindowProvider.ActiveWindow;

        // ToTask subscribes now, before the copy key is sent, so a clipboard change that arrives
        // at once is not missed; with no change within CopyTimeout (500 ms in
        // FetchShortcutTextConfiguration) the task gives false.
        var copied = clipboardUpdates.FirstAsync().Select(_ => true)
            .Timeout(configuration.CopyTimeout, Observable.Return(false), haveBackgroundScheduler.BackgroundScheduler)
            .ToTask();
        // Runs before SendCopyKey so that modifier keys still held from the shortcut are not
        // combined with the copy key.
        nativeMethods.DeactivateModifierKeys();
        nativeMethods.SendCopyKey();

        // Stays empty when the timeout wins, so the result then carries empty contents.
        var contents = ClipboardContents.Empty;
        if (await copied)
        {
            contents = await clipboardReader.GetTextFromClipboardAsync(logErrorInSentry: true);
        }
        else
        {
            logger.Info("Nothing was copied from the foreground window");
        }

        // The sequence number read here already includes the increment made by this copy's
        // clipboard change.
        return new ClipboardShortcutText(activeWindow.ActiveWindowProcessId, activeWindow.WindowHandle, sequenceNumber, contents);
    }

    public void Dispose()
    {
        compositeDisposable.Dispose();
        clipboardUpdates.Dispose();
    }
}
