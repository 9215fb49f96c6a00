using DeepL.Utilities.DI;
using DeepL.Utilities.Environment;
using System.Diagnostics;
using SysPath = System.IO.Path;
using EnvironmentVariableTarget = DeepL.Utilities.Environment.EnvironmentVariableTarget;

namespace DeepL.Views.Browser.Initialization;

internal sealed class CefPathProvider : ICefPathProvider, IContainerInstance
{
    // In a scenario where another cef directory is responsible e.g. during testing, set the following env var to the 
    // path to the folder containing all dependencies of cef.
    private const string cefPathEnvironmentVariable = "CEF_PATH";


    public string? CefBasePath { get; }

    public CefPathProvider(IEnvironmentVariableManager environmentVariableManager)
    {
        CefBasePath = DetermineCefBasePath(environmentVariableManager);
    }

    private static string? DetermineCefBasePath(IEnvironmentVariableManager environmentVariableManager) => 
        Process.GetCurrentProcess().MainModule?.FileName is not null
            ? environmentVariableManager.GetEnvironmentVariable(cefPathEnvironmentVariable, EnvironmentVariableTarget.Process) ??
              SysPath.GetDirectoryName(Process.GetCurrentProcess().MainModule!.FileName)
            : null;
}
