/*
 * Exposes the Chromium, CEF and CefSharp version strings from CefSharp's static Cef class.
 */
using CefSharp;
using DeepL.ViewModels.Browser;
using DeepL.Utilities.DI;

namespace DeepL.Views.Browser;

internal sealed class CefVersionProvider : ICefVersionProvider, IContainerInstance
{
    public string ChromiumVersion => Cef.ChromiumVersion;

    public string CefVersion => Cef.CefVersion;

    public string CefSharpVersion => Cef.CefSharpVersion;
}
