/*
 * Keeps at most one AssistantDisplay alive and runs Show and Hide on the main scheduler, whatever
 * thread calls them. Show disposes the current display before creating a new one. Closing the
 * shown window also disposes its display, whether the user closed it or a signal did.
 */
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Assistant.Display;
using DeepL.Views.Helper;

namespace DeepL.Views.Assistant;

internal sealed class DisplayAssistantView(
    Func<AssistantDisplay> displayFactory,
    IHaveMainScheduler haveMainScheduler) : IDisplayAssistantView, IContainerInstance, IDisposable
{
    private AssistantDisplay? currentAssistantDisplay;


    public void Show(DisplayAssistantInfo info)
    {
        haveMainScheduler.MainScheduler.Schedule(() =>
        {
            DisposeCurrentDisplay();

            currentAssistantDisplay = displayFactory();
            currentAssistantDisplay
                .ShowAssistantView(info)
                .SubscribeOnWindowClose(_ =>
                {
                    DisposeCurrentDisplay();
                });
        });
    }

    public void Hide()
    {
        haveMainScheduler.MainScheduler.Schedule(() =>
        {
            DisposeCurrentDisplay();
        });
    }

    private void DisposeCurrentDisplay()
    {
        currentAssistantDisplay?.CleanUp();
        currentAssistantDisplay = null;
    }

    public void Dispose() => DisposeCurrentDisplay();
}
