using System.Reactive.Concurrency;
using System.Windows;
using DeepL.Utilities.DI;
using DeepL.Utilities.Scheduling;

namespace DeepL.Views.MiniDeepL.QuickWrite.Nudge;

/// <summary>
///     Class for determining whether the QuickWrite nudge window is shown or hidden.
///     Used in the <see cref="QuickWriteMiniDeepLPage" /> to present the nudge.
/// </summary>
public sealed class DisplayQuickWriteNudge : IContainerInstance
{
    private readonly Func<QuickWriteNudgeDisplay> displayFactory;
    private readonly IHaveMainScheduler haveMainScheduler;
    private QuickWriteNudgeDisplay? currentDisplay;

    /// <summary>
    ///     Initializes a new instance of the <see cref="DisplayQuickWriteNudge" /> class.
    /// </summary>
    public DisplayQuickWriteNudge(Func<QuickWriteNudgeDisplay> displayFactory,
                                  IHaveMainScheduler haveMainScheduler)
    {
        this.displayFactory = displayFactory;
        this.haveMainScheduler = haveMainScheduler;
    }

    /// <summary>
    ///     Shows the QuickWrite nudge window.
    /// </summary>
    /// <param name="parentWindow">The parent window to which the nudge window will be attached.</param>
    public void Show(Window parentWindow)
    {
        // Creation is queued on the main scheduler, so Show returns before the window exists, and
        // a Hide that runs before the scheduled work finds no display or the previous one.
        haveMainScheduler.MainScheduler.Schedule(() =>
        {
            // Each Show builds a fresh display and replaces the previous one without hiding it.
            currentDisplay = displayFactory();
            currentDisplay.Show(parentWindow);
        });
    }

    /// <summary>
    ///     Hides the QuickWrite nudge window.
    /// </summary>
    public void Hide()
    {
        // Affects only the latest display and does nothing if none was shown yet.
        currentDisplay?.Hide();
    }
}
