/*
 * Contract every Mini DeepL page implements. Default interface members supply tooltip, visibility,
 * enablement and badge values plus empty lifecycle hooks, so a page overrides only what it needs.
 */
using DeepL.Models.ContextualPopup;
using DeepL.ViewModels.ContextualPopup.Display;

namespace DeepL.ViewModels.MiniDeepL;

public interface IMiniDeepLPageViewModel
{
    /// <summary>
    /// Title which gets displayed for this view model
    /// </summary>
    string TabTitle { get; }

    ContextualPopupPageIdentifier Identifier { get; }

    bool IsSelected { get; set; }

    public string TabToolTipText => string.Empty;

    public int TabToolTipTextShowDelay => 2;

    public bool IsVisible => true;

    public bool IsEnabled => true;

    public bool IsProBadgeVisible => false;

    /// <summary>
    /// These hooks are called by the window view model through the interface. A page that wants to
    /// react must provide its own implementation with the same signature.
    /// </summary>
    public void OnInit(ContextualPopupRequest req)
    {
    }

    public void OnShow()
    {
    }

    public void OnHide()
    {
    }

    public void OnWindowOpen()
    {
    }

    public void OnWindowClose()
    {
    }
}
