/*
 * Exposes whether loading the native CEF libraries failed; CefWrapper refuses to initialize when
 * it did.
 */
namespace DeepL.Views.Browser.Initialization;

internal interface ICefLibraryLoader
{
    bool IsError { get; }
}
