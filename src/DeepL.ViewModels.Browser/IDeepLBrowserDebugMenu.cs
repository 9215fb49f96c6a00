/*
 * Gives debug tooling the browser view model, the JavaScript bridge, a page reload and a devtools
 * action.
 */
namespace DeepL.ViewModels.Browser;

public interface IDeepLBrowserDebugMenu
{
    IBrowserViewModel BrowserViewModel { get; }

    IJavascriptBridge JavascriptBridge { get; }

    void ReloadPage();

    bool TryShowDevTools();
}
