/*
 * Contract reporting whether devtools, page reload and remote debugging are allowed.
 */
namespace DeepL.ViewModels.Browser.Configuration;

public interface IBrowserDeveloperToolsAvailable
{
    bool IsDevToolsAvailable { get; }
    bool IsReloadAvailable { get; }
    bool IsRemoteDebuggingAvailable { get; }
}
