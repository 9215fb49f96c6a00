/*
 * Shows the quick-translate nudge next to a given window by building a fresh
 * QuickTranslateNudgeDisplay on the main scheduler each time Show runs. It keeps only the latest
 * display so that Hide can close it.
 */
using System.Reactive.Concurrency;
using System.Windows;
using DeepL.Utilities.DI;
using DeepL.Utilities.Scheduling;

namespace DeepL.Views.MiniDeepL.QuickTranslate.Nudge;

public sealed class DisplayQuickTranslateNudge: IContainerInstance
{
    private readonly IHaveMainScheduler haveMainScheduler;
    private readonly Func<QuickTranslateNudgeDisplay> displayFactory;

    private QuickTranslateNudgeDisplay? currentDisplay;

    public DisplayQuickTranslateNudge(
        Func<QuickTranslateNudgeDisplay> displayFactory,
        IHaveMainScheduler haveMainScheduler)
    {
        this.displayFactory = displayFactory;
        this.haveMainScheduler = haveMainScheduler;
    }

    public void Show(Window parentWindow)
    {
        // The work is queued on the main scheduler, so Show returns before anything is created. A
        // Hide that runs first acts on the previous display, or on none.
        haveMainScheduler.MainScheduler.Schedule(() =>
        {
            // Create an instance of an transient scope
            currentDisplay = displayFactory();

            // Display nudge animation hint in mini deepl window
            currentDisplay.Show(parentWindow);
        });
    }

    public void Hide() => currentDisplay?.Hide();
}
