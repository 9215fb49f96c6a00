/*
 * Keeps at most one assistant window per scope. Each show closes the previous window. When the
 * info is flagged as screen coordinates, it converts them to logical points. It then builds a view
 * model and a window through the injected factories. CleanUp closes the window and disposes the
 * scope root.
 */
using System.Windows;
using DeepL.Utilities.DI;
using DeepL.ViewModels.Assistant;
using DeepL.ViewModels.Assistant.Display;
using DeepL.Views.Helper;

namespace DeepL.Views.Assistant;

internal sealed class AssistantDisplay(
    Func<DisplayAssistantInfo, IAssistantViewModel> viewModelFactory,
    Func<IAssistantViewModel, AssistantView> viewFactory,
    IPointTransformer pointTransformer,
    IDisposable scopeRootDisposable) : ITransientScopeRoot
{
    private AssistantView? assistantView;


    public AssistantView ShowAssistantView(DisplayAssistantInfo info)
    {
        CloseCurrentAssistantView();

        if (info.IsScreenCoordinates)
        {
            // Converts screen pixels to the logical points WPF positions windows in, and the int
            // cast truncates any fraction, e.g. 150.7 becomes 150.
            Point dipPoint = pointTransformer.ToLogicPoint(new Point(info.X, info.Y));
            info = info with { X = (int)dipPoint.X, Y = (int)dipPoint.Y };
        }

        IAssistantViewModel viewModel = viewModelFactory(info);
        assistantView = viewFactory(viewModel);
        assistantView.Show();
        return assistantView;
    }

    private void CloseCurrentAssistantView()
    {
        assistantView?.TryClose();
        assistantView = null;
    }

    public void CleanUp()
    {
        CloseCurrentAssistantView();
        scopeRootDisposable.Dispose();
    }
}
