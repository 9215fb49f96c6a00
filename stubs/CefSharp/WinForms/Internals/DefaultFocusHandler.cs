// Stand-in for CefSharp (not served): the WinForms default focus handler. It lets the browser take focus and does
// nothing when the browser gives focus away (there is no native browser window to move focus from).
namespace CefSharp.WinForms.Internals
{
    public class DefaultFocusHandler : IFocusHandler
    {
        public virtual bool OnSetFocus(IWebBrowser chromiumWebBrowser, IBrowser browser, CefFocusSource source) => false;

        public virtual void OnTakeFocus(IWebBrowser chromiumWebBrowser, IBrowser browser, bool next)
        {
        }
    }
}
