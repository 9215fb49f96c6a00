/*
 * Shows the dialog for a failed image translation and reports whether it is open. Show marks it as
 * showing. It then runs on the main scheduler to build a new view model and view, make the current
 * main window the owner and open the view modally. The flag clears only when the dialog's Closed
 * event fires.
 */
using System.Reactive.Concurrency;
using DeepL.Utilities.DI;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.ImageTranslation;
using DeepL.ViewModels.ImageTranslation.Display;
using DeepL.Views.Helper;

namespace DeepL.Views.ImageTranslation;

internal sealed class DisplayImageTranslationFailedView : IDisplayImageTranslationFailedView, IContainerInstance
{
    private readonly Func<IImageTranslationFailedViewModel> viewModelFactory;
    private readonly Func<IImageTranslationFailedViewModel, ImageTranslationFailedView> viewFactory;
    private readonly ICurrentActiveWindow currentActiveWindow;
    private readonly IHaveMainScheduler haveMainScheduler;

    public bool IsShowing { get; private set; }

    public DisplayImageTranslationFailedView(
        Func<IImageTranslationFailedViewModel> viewModelFactory,
        Func<IImageTranslationFailedViewModel, ImageTranslationFailedView> viewFactory,
        ICurrentActiveWindow currentActiveWindow,
        IHaveMainScheduler haveMainScheduler)
    {
        this.viewModelFactory = viewModelFactory;
        this.viewFactory = viewFactory;
        this.currentActiveWindow = currentActiveWindow;
        this.haveMainScheduler = haveMainScheduler;
    }

    public void Show()
    {
        // Set before the work is scheduled, so a check right after Show already sees true even
        // though the dialog may not exist yet.
        IsShowing = true;
        haveMainScheduler.MainScheduler.Schedule(() =>
        {
            var view = viewFactory(viewModelFactory());
            view.Owner = currentActiveWindow.GetCurrentMainWindow();
            view.Closed += (_, _) => IsShowing = false;
            // ShowDialog is modal, so this scheduled action does not finish until the dialog
            // closes.
            view.ShowDialog();
        });
    }
}
