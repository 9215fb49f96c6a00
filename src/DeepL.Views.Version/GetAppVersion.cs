/*
 * Reports version numbers: the running .NET runtime version, and the numeric and informational
 * versions of the assembly that contains App.
 */
using System;
using DeepL.ViewModels.App;
using System.Reflection;

namespace DeepL.Views.Version;

public class DotNetCoreVersionSource : IDotNetVersionSource
{
    public System.Version GetVersion()
    {
        return Environment.Version;
    }
}

internal class GetAppVersion : IGetAppVersion
{
    private Assembly? AppAssembly { get; } = typeof(App).Assembly;

    public System.Version? Get()
    {
        return this.AppAssembly?.GetName().Version;
    }

    public string? GetSemantic()
    {
        // Returns null when the assembly carries no informational version attribute.
        return AppAssembly?.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion;
    }
}
