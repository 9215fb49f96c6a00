/*
 * Exception for browser load failures, created only through static factories. Each factory formats
 * a message from the failing URL and stores a numeric error code when one exists. The two
 * CEF-error factories strip the query string from the URL first. The JavaScript factory uses the
 * URL as given and leaves BrowserErrorCode null.
 */
using System;
using System.Collections.Generic;
using CefSharp;

namespace DeepL.Views.Browser;

[Serializable]
public sealed class BrowserLoadException : Exception
{
    private const string cefErrorMessageTemplate = "Url: {0}. {1} (CefErrorCode {2}).";
    private const string errorCodeMessageTemplate = "Url: {0}. The browser failed to load with code {1}.";
    private const string javascriptDidNotLoadMessage = "Url: {0}. Javascript did not load.";

    public int? BrowserErrorCode { get; private set; }

    public BrowserLoadException()
    {
    }

    private BrowserLoadException(string message) : base(message)
    {
    }

    public static BrowserLoadException CreateFromCefError(LoadErrorEventArgs e)
    {
        var message = FormatErrorMessage(cefErrorMessageTemplate, e.FailedUrl, e.ErrorText, e.ErrorCode);
        return new BrowserLoadException(message)
        {
            BrowserErrorCode = (int)e.ErrorCode
        };
    }

    public static BrowserLoadException CreateFromCefError(string url, int errorCode)
    {
        var message = FormatErrorMessage(errorCodeMessageTemplate, url, errorCode);
        return new BrowserLoadException(message)
        {
            BrowserErrorCode = errorCode
        };
    }

    public static BrowserLoadException CreateFromJsError(string url)
    {
        var message = string.Format(javascriptDidNotLoadMessage, url);
        return new BrowserLoadException(message);
    }

    private static string FormatErrorMessage(string template, string url, params object[] args)
    {
        url = RemoveQuery(url);
        // The URL always becomes argument {0}, and the extra values follow. For example, with the
        // CEF-error template, ErrorText fills {1} and the error code fills {2}.
        var arguments = new List<object> { url };
        arguments.AddRange(args);

        return string.Format(template, arguments.ToArray());
    }

    private static string RemoveQuery(string url)
    {
        if (Uri.TryCreate(url, UriKind.RelativeOrAbsolute, out var uri))
        {
            url = new UriBuilder(uri)
            {
                Query = string.Empty
            }.ToString();
        }

        return url;
    }
}
