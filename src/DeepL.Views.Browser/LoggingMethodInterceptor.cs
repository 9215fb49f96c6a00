/*
 * Wraps calls from JavaScript into the app. It runs the method first, then logs the name,
 * parameters and result. Any method named "writelog" in any letter case, such as "WriteLog", is
 * skipped.
 */
using System;
using System.Collections.Generic;
using CefSharp.ModelBinding;
using DeepL.ViewModels.Browser;

namespace DeepL.Views.Browser;

internal class LoggingMethodInterceptor : IMethodInterceptor
{
    private static readonly IList<string> methodsToIgnore = new List<string> { "writelog" };
    private readonly IJavaScriptLogger javaScriptLogger;

    public LoggingMethodInterceptor(IJavaScriptLogger javaScriptLogger)
    {
        this.javaScriptLogger = javaScriptLogger;
    }

    public object Intercept(Func<object[], object> method, object[] parameters, string methodName)
    {
        // If the method throws, the exception propagates and nothing is logged.
        var result = method.Invoke(parameters);

        if (!methodsToIgnore.Contains(methodName.ToLowerInvariant()))
            javaScriptLogger.LogJavaScriptToAppCall(string.Empty, methodName, parameters, result);

        return result;
    }
}
