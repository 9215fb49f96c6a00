/*
 * Popup that always reports itself enabled and, on each Show, creates a new display from the
 * factory and passes the request to it.
 */
using System;
using DeepL.Utilities.DI;
using DeepL.ViewModels.ContextualPopup;
using DeepL.ViewModels.ContextualPopup.Display;

namespace DeepL.Views.MiniDeepL;

internal sealed class MiniDeepLContextualPopup(Func<MiniDeepLDisplay> displayFactory) : IContainerInstance, IContextualPopup
{
    public bool IsEnabled => true;

    public void Show(ContextualPopupRequest miniDeepLRequest)
    {
        displayFactory().Show(miniDeepLRequest);
    }
}
