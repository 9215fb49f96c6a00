// Stand-in for CefSharp (not served): CefWrapper.cs imports CefSharp.Web but uses nothing from it; this placeholder
// only makes the namespace exist.
namespace CefSharp.Web
{
    internal static class NamespacePlaceholder
    {
    }
}
