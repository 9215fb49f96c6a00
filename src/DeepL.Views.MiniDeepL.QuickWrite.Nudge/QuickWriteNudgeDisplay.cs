/*
 * Builds a nudge view from a fresh view model and the given parent window, shows it, and ties
 * disposal of the injected scope root to the view's Closed event; Hide asks the most recent view
 * to close.
 */
using System.Windows;
using DeepL.Utilities.DI;
using DeepL.ViewModels.MiniDeepL.QuickWrite.Nudge;
using DeepL.Views.Helper;

namespace DeepL.Views.MiniDeepL.QuickWrite.Nudge;

public sealed class QuickWriteNudgeDisplay : ITransientScopeRoot
{
    private readonly IDisposable scopeRootDisposable;
    private readonly Func<IQuickWriteNudgeViewModel> viewModelFactory;
    private readonly Func<IQuickWriteNudgeViewModel, Window, QuickWriteNudgeView> viewFactory;
    private QuickWriteNudgeView? currentView;

    public QuickWriteNudgeDisplay(
        Func<IQuickWriteNudgeViewModel> viewModelFactory,
        Func<IQuickWriteNudgeViewModel, Window, QuickWriteNudgeView> viewFactory,
        IDisposable scopeRootDisposable)
    {
        this.viewModelFactory = viewModelFactory;
        this.viewFactory = viewFactory;
        this.scopeRootDisposable = scopeRootDisposable;
    }

    public void Show(Window parentWindow)
    {
        var viewModel = viewModelFactory();
        currentView = viewFactory(viewModel, parentWindow);
        // Any close, whether from Hide or from elsewhere, disposes the scope root once the window
        // is gone.
        currentView.Closed += (_, _) => scopeRootDisposable.Dispose();
        currentView.Show();
    }

    public void Hide()
    {
        // Does nothing if Show has not run yet.
        currentView?.TryClose();
    }
}
