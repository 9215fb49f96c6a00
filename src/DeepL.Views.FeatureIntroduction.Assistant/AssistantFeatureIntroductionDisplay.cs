/*
 * Shows the assistant's introduction window over the main window and ties the life of its scope to
 * that window. Closing the window, whether by the user or through Hide, disposes the scope.
 */
using System.Windows;
using DeepL.Utilities.DI;
using DeepL.ViewModels.FeatureIntroduction.Assistant;
using DeepL.Views.Helper;

namespace DeepL.Views.FeatureIntroduction.Assistant;

internal sealed class AssistantFeatureIntroductionDisplay : ITransientScopeRoot
{
    private readonly ICurrentActiveWindow currentActiveWindow;
    private readonly Func<IAssistantFeatureIntroductionViewModel> viewModelFactory;
    private readonly Func<IAssistantFeatureIntroductionViewModel, Window, AssistantFeatureIntroductionWindow> viewFactory;
    private readonly IDisposable scopeRootDisposable;

    private AssistantFeatureIntroductionWindow? currentView;

    public AssistantFeatureIntroductionDisplay(
        ICurrentActiveWindow currentActiveWindow,
        Func<IAssistantFeatureIntroductionViewModel> viewModelFactory,
        Func<IAssistantFeatureIntroductionViewModel, Window, AssistantFeatureIntroductionWindow> viewFactory,
        IDisposable scopeRootDisposable)
    {
        this.currentActiveWindow = currentActiveWindow;
        this.viewModelFactory = viewModelFactory;
        this.viewFactory = viewFactory;
        this.scopeRootDisposable = scopeRootDisposable;
    }

    public void Show()
    {
        // Each Show creates a fresh view model.
        var viewModel = viewModelFactory();

        // The introduction stands over the main window
        currentView = viewFactory(viewModel, currentActiveWindow.GetCurrentActiveMainWindow());
        // Disposing the scope root when the window closes releases everything the container
        // created for this introduction.
        currentView.Closed += (_, _) => scopeRootDisposable.Dispose();
        currentView.Show();
    }

    /// <summary>
    /// Closing raises Closed, which also disposes the scope; if the window was never shown, nothing
    /// happens.
    /// </summary>
    public void Hide() => currentView?.Close();
}
