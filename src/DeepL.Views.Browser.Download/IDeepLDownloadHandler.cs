/*
 * Narrows CefSharp's IDownloadHandler to an app-named interface that adds no members.
 */
using CefSharp;

namespace DeepL.Views.Browser.Download;

public interface IDeepLDownloadHandler : IDownloadHandler
{
}
