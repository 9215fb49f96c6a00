/*
 * Creates one nudge window inside a transient scope. Show builds a fresh view model and a view
 * attached to the parent window, then shows it. Once that window raises Closed, the scope root is
 * disposed, which releases what the scope created. Hide only asks the current view to close.
 */
using System.Windows;
using DeepL.Utilities.Constants;
using DeepL.Utilities.DI;
using DeepL.ViewModels.MiniDeepL.QuickTranslate.Nudge;
using DeepL.Views.Helper;

namespace DeepL.Views.MiniDeepL.QuickTranslate.Nudge;

public sealed class QuickTranslateNudgeDisplay: ITransientScopeRoot
{
    private readonly Func<IQuickTranslateNudgeViewModel> viewModelFactory;
    private readonly Func<IQuickTranslateNudgeViewModel, Window, QuickTranslateNudgeView> viewFactory;
    private readonly IDisposable scopeRootDisposable;

    private QuickTranslateNudgeView? currentView;

    public QuickTranslateNudgeDisplay(
        Func<IQuickTranslateNudgeViewModel> viewModelFactory,
        Func<IQuickTranslateNudgeViewModel, Window, QuickTranslateNudgeView> viewFactory,
        IDisposable scopeRootDisposable)
    {
        this.viewModelFactory = viewModelFactory;
        this.viewFactory = viewFactory;
        this.scopeRootDisposable = scopeRootDisposable;
    }

    public void Show(Window parentWindow)
    {
        // Create an instance which is only released once the view is no longer displayed
        var viewModel = viewModelFactory();

        currentView = viewFactory(viewModel, parentWindow);
        // Disposal is tied to the window's Closed event rather than to Hide. The scope therefore
        // lives exactly as long as the window stays open, whether it is closed by Hide or in some
        // other way.
        currentView.Closed += (_, _) =>
        {
            // Executed on Thread = MAIN
            
            // Release associated resources
            scopeRootDisposable.Dispose();
        };
        
        currentView.Show();
    }

    /// <summary>
    /// This does nothing until Show has run, because currentView is still null.
    /// </summary>
    public void Hide() => currentView?.TryClose();
}
