/*
 * Logs calls in both directions between the app and page scripts, giving the browser, the function
 * and the outcome. Parameters and responses are included only when extended logging is allowed,
 * that is when the server is not Live or the app runs in debug mode; parameters pass through the
 * redactor first. Each method swallows every exception, so a logging failure never breaks the call
 * being logged.
 */
using System;
using System.Linq;
using DeepL.Models.Redact;
using DeepL.Models.Routing;
using DeepL.Utilities.Environment;
using DeepL.Utilities.Json;
using DeepL.Utilities.Logging;


namespace DeepL.ViewModels.Browser
{
    internal class JavaScriptLogger(ILogger logger, IRedactor redactor, IServerInformation serverInformation, IRunMode runMode) : IJavaScriptLogger
    {
        private readonly JsonConvert jsonConverter = new(true);

        public void LogAppToJavaScriptCall(string browserName, string functionName, object[] parameters, JavascriptResponse response)
        {
            try
            {
                // With extended logging, an empty parameter list shows as "()" and otherwise as
                // "(json)"; without it, the parameter text is empty.
                var id = IsExtendedLoggingAllowed() ? parameters.Any() ? $"({redactor.Redact(jsonConverter.Serialize(parameters))})" : "()" : string.Empty;
                // A null result is written as the text "null", so it can be told apart from the
                // empty string used when extended logging is off.
                var response1 = IsExtendedLoggingAllowed() ? response.Result != null ? jsonConverter.Serialize(response.Result) : "null" : string.Empty;
                var status = "success=" + response.Success;
                var msg = !string.IsNullOrEmpty(response.Message) ? ", msg=" + response.Message : string.Empty;
                logger.Info("App call to JavaScript: {Browser} {Caller} {Params} ==> [{Success}{Message}] {Response}", browserName, functionName, id, status, msg, response1);
            }
            catch (Exception _)
            {
            }
        }

        public void LogFailedAppToJavaScriptCall(string browserName, string functionName, object[] parameters)
        {
            try
            {
                var id = IsExtendedLoggingAllowed() ? parameters.Any() ? $"({redactor.Redact(jsonConverter.Serialize(parameters))})" : "()" : string.Empty;
                logger.Warning("Could not execute java script since bridge is not ready: {Browser} {Caller} {Params}", browserName, functionName, id);
            }
            catch (Exception _)
            {
            }
        }

        public void LogJavaScriptToAppCall(string browserName, string caller, object[] parameters, object? response)
        {
            try
            {
                // Here the response is redacted as well as the parameters, and it is prefixed with
                // " ==> ".
                var id = IsExtendedLoggingAllowed() ? parameters.Any() ? '(' + redactor.Redact(jsonConverter.Serialize(parameters)) + ')' : "()" : string.Empty;
                var r = IsExtendedLoggingAllowed() ? response is not null ? " ==> " + redactor.Redact(jsonConverter.Serialize(response)) : " ==> null" : string.Empty;
                logger.Info("JavaScript call to App: {Browser} {Caller} {Params}{Response}", browserName, caller, id, r);
            }
            catch (Exception _)
            {
            }
        }

        private bool IsExtendedLoggingAllowed()
        {
            // This is checked again on each use, so a change of server or run mode takes effect on
            // the next log line.
            return serverInformation.Server != RouteServer.Live || runMode.IsDebug;
        }
    }
}
