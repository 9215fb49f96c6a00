/*
 * Logging contract for calls that cross between app and JavaScript. It covers app-to-JavaScript
 * calls with their response or failure, and JavaScript-to-app calls with their caller and
 * response.
 */
using JetBrains.Annotations;

namespace DeepL.ViewModels.Browser;

[PublicAPI]
public interface IJavaScriptLogger
{
    void LogAppToJavaScriptCall(string browserName, string functionName, object?[] parameters,
        JavascriptResponse response);

    void LogFailedAppToJavaScriptCall(string browserName, string functionName, object?[] parameters);

    void LogJavaScriptToAppCall(string browserName, string caller, object?[] parameters, object? response);
}
