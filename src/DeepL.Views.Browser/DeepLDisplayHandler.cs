/*
 * Copies the page's JavaScript console output into the app log, but only while developer tools are
 * available.
 */
using CefSharp;
using CefSharp.Handler;
using DeepL.Utilities.Logging;
using DeepL.ViewModels.Browser.Configuration;

namespace DeepL.Views.Browser;

public class DeepLDisplayHandler : DisplayHandler
{
    private readonly ILogger logger;
    private readonly IBrowserDeveloperToolsAvailable browserDeveloperToolsAvailable;

    public DeepLDisplayHandler(ILogger logger, IBrowserDeveloperToolsAvailable browserDeveloperToolsAvailable)
    {
        this.logger = logger;
        this.browserDeveloperToolsAvailable = browserDeveloperToolsAvailable;
    }

    protected override bool OnConsoleMessage(IWebBrowser chromiumWebBrowser, ConsoleMessageEventArgs consoleMessageEventArgs)
    {
        if (!browserDeveloperToolsAvailable.IsDevToolsAvailable)
            return false;

        var message = consoleMessageEventArgs.Message;
        var source = consoleMessageEventArgs.Source;
        var line = consoleMessageEventArgs.Line;
        var level = consoleMessageEventArgs.Level;

        // Warning, Error and Fatal messages all go to the Warning level, and every other severity
        // is logged as Info. Each entry includes the source file and line.
        switch (level)
        {
            case LogSeverity.Warning:
            case LogSeverity.Error:
            case LogSeverity.Fatal:
                logger.Warning("[JS console] [{Source}:{Line}]: {Message}", source, line, message);
                break;
            default:
                logger.Info("[JS console] [{Source}:{Line}]: {Message}", source, line, message);
                break;
        }

        // Returning false on both paths leaves the message to CEF's normal console handling, so
        // this handler only observes.
        return false;
    }
}
