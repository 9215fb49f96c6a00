/*
 * Loads the CEF native libraries from the provider's base folder at construction and registers an
 * assembly-resolve fallback to that same folder. The constructor hooks AssemblyResolve, builds the
 * retry policy, then loads each listed file through the native loader under that policy. A failure
 * that outlasts the retries is logged with a severity chosen by exception type and leaves IsError
 * true, so callers can check it before starting CEF.
 */
using System;
using System.IO;
using System.Reflection;
using DeepL.Utilities.DI;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Native;
using Polly;
using Polly.Retry;
using SysPath = System.IO.Path;

namespace DeepL.Views.Browser.Initialization;

internal sealed class CefLibraryLoader : ICefLibraryLoader, IContainerInstance
{
    /// <summary>
    /// Native files are loaded in this order by LoadCefLibraries; the loop stops at the first file
    /// whose load still throws after the retries, so later entries stay unloaded.
    /// </summary>
    internal static readonly string[] cefLibraryFiles =
    [
        "chrome_elf.dll",
        "d3dcompiler_47.dll",
        "libcef.dll",
        "libEGL.dll",
        "libGLESv2.dll",
        "vk_swiftshader.dll",
        "vulkan-1.dll",
        "dxcompiler.dll",
        "dxil.dll",
        "Ijwhost.dll"
    ];

    /// <summary>
    /// Counts retries after the first attempt, so each file gets at most three load attempts.
    /// </summary>
    private const int loadRetries = 2;

    private readonly ICefPathProvider cefPathProvider;

    private readonly INativeMethods nativeMethods;

    private readonly ILogger logger;

    private readonly RetryPolicy loadCefLibraryRetryPolicy;

    public bool IsError { get; }

    public CefLibraryLoader(
        ICefPathProvider cefPathProvider,
        INativeMethods nativeMethods,
        ILogger logger)
    {
        // This is used to resolve all CEF assemblies that cannot be found automatically during load.
        AppDomain.CurrentDomain.AssemblyResolve += LoadAssemblyFromCefFolder;
        this.cefPathProvider = cefPathProvider;
        this.nativeMethods = nativeMethods;
        this.logger = logger;
        loadCefLibraryRetryPolicy = CreateLoadCefLibsRetryPolicy();
        try
        {
            LoadCefLibraries();
        }
        catch (Exception exception)
        {
            this.logger.Log(SelectSeverity(exception), "Could not load CEF library: {Exception}", exception);
            IsError = true;
        }
    }

    /// <summary>
    /// Returning null leaves the assembly unresolved by this handler; that happens when no base
    /// path is known, the file is absent, or loading throws.
    /// </summary>
    private Assembly? LoadAssemblyFromCefFolder(object? sender, ResolveEventArgs args)
    {
        try
        {
            string? cefBasePath = cefPathProvider.CefBasePath;
            if (cefBasePath is null)
            {
                return null;
            }
            string assemblyPath = SysPath.Combine(cefBasePath, new AssemblyName(args.Name).Name + ".dll");

            if (!File.Exists(assemblyPath))
            {
                logger.Debug("Cannot find assembly in CEF Path: {AssemblyPath}", assemblyPath);
                return null;
            }

            logger.Info("Load assembly from CEF path: {AssemblyPath}", assemblyPath);
            return Assembly.LoadFrom(assemblyPath);
        }
        catch (Exception exception)
        {
            logger.Log(SelectSeverity(exception),
                "Could not load CEF library '{AssemblyName}' due to exception: {Exception}", args.Name, exception);
            return null;
        }
    }

    /// <summary>
    /// A null or empty base path skips loading entirely and leaves IsError false.
    /// </summary>
    private void LoadCefLibraries()
    {
        if (string.IsNullOrEmpty(cefPathProvider.CefBasePath))
        {
            return;
        }
        logger.Info("Using path to load cef library at runtime: " + cefPathProvider.CefBasePath);
        foreach (string cefLibraryFile in cefLibraryFiles)
        {
            string file = SysPath.Combine(cefPathProvider.CefBasePath, cefLibraryFile);
            logger.Info("Loading file " + file);
            loadCefLibraryRetryPolicy.Execute(() => nativeMethods.LoadLibraryFile(file));
        }
    }

    /// <summary>
    /// Waits grow as 2^(try-1) seconds, so 1 s before the second attempt and 2 s before the third;
    /// every exception type is retried and each retry is logged at Info.
    /// </summary>
    private RetryPolicy CreateLoadCefLibsRetryPolicy() =>
        Policy.Handle<Exception>().WaitAndRetry(
            loadRetries,
            (tryCount, _, _) => TimeSpan.FromSeconds(Math.Pow(2, tryCount - 1)),
            (lastException, waitTime, tryCount, _) =>
            {
                logger.Info(
                    "Loading cef library failed. Retrying after {WaitTime} seconds. (Try {TryCount} of {MaxTries}). " +
                    "Exception: {Exception}",
                    waitTime.TotalSeconds, tryCount, loadRetries, lastException);
            });

    /// <summary>
    /// A missing DLL or a malformed image logs as Error; any other exception logs as Critical.
    /// </summary>
    private static Severity SelectSeverity(Exception exception) =>
        exception is DllNotFoundException or BadImageFormatException ? Severity.Error : Severity.Critical;
}
