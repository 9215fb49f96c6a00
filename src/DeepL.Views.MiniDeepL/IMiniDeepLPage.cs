/*
 * Contract for a page hosted in the mini window; its lifecycle hooks default to no-ops, so a page
 * overrides only the ones it needs.
 */
using System.Windows;
using DeepL.ViewModels.ContextualPopup.Display;
using DeepL.ViewModels.MiniDeepL;

namespace DeepL.Views.MiniDeepL;

public interface IMiniDeepLPage
{
    FrameworkElement TabIcon { get; }
    IMiniDeepLPageViewModel ViewModel { get; }
    string AutomationId { get; }

    void OnInit(ContextualPopupRequest request)
    {
    }

    void OnWindowOpen()
    {
    }

    void OnWindowClose()
    {
    }

    void OnShow()
    {
    }

    void OnHide()
    {
    }
}
