/*
 * Opens one mini window per request: it hides the assistant view, builds the view model and then
 * the window from factories, and disposes the transient scope when that window closes.
 */
using System;
using System.Reactive.Linq;
using DeepL.Utilities.DI;
using DeepL.ViewModels.Assistant.Display;
using DeepL.ViewModels.ContextualPopup.Display;
using DeepL.ViewModels.MiniDeepL;

namespace DeepL.Views.MiniDeepL;

internal sealed class MiniDeepLDisplay(
    Func<ContextualPopupRequest, IMiniDeepLViewModel> viewModelFactory,
    Func<IMiniDeepLViewModel, MiniDeepLView> viewFactory,
    IDisplayAssistantView displayAssistantView,
    IDisposable scopeRootDisposable)
    : ITransientScopeRoot
{
    public void Show(ContextualPopupRequest miniDeepLRequest)
    {
        displayAssistantView.Hide();

        var viewModel = viewModelFactory(miniDeepLRequest);

        var view = viewFactory(viewModel);
        // Take(1) ends the subscription after the first Closed event, so the scope is disposed at
        // most once.
        Observable.FromEventPattern(view, "Closed")
            .Take(1)
            .Subscribe(_ => scopeRootDisposable.Dispose());

        view.Show();
    }
}
