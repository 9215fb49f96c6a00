/*
 * Supplies the embedded browser's Chromium, CEF and CefSharp version strings.
 */
namespace DeepL.ViewModels.Browser;

public interface ICefVersionProvider
{
    string ChromiumVersion { get; }
    string CefVersion { get; }
    string CefSharpVersion { get; }
}
