/*
 * Narrows CefSharp's IDialogHandler to an app-named interface that adds no members.
 */
using CefSharp;

namespace DeepL.Views.Browser;

public interface IDeepLDialogHandler : IDialogHandler
{
}
