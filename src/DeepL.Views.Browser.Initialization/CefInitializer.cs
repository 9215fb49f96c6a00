/*
 * Sets up the embedded Chromium runtime. The constructor stores its dependencies and at once
 * removes the cache folder under the roaming path. Initialize then builds CefSettings from those
 * dependencies and hands them to the wrapper. Initialize returns true only when this call actually
 * starts the runtime.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Media;
using CefSharp;
using DeepL.Utilities.Culture;
using DeepL.Utilities.FileSystem;
using DeepL.ViewModels.App;
using DeepL.ViewModels.Browser.Configuration;
using DeepL.ViewModels.Theming;
using DeepL.Views.Helper;

namespace DeepL.Views.Browser.Initialization;

public class CefInitializer
{
    private readonly IBrowserDeveloperToolsAvailable browserDeveloperToolsAvailable;
    private readonly IAppSpecificPathsViewModel appSpecificPaths;
    private readonly ICefWrapper cefWrapper;
    private readonly ICurrentCultureInfo currentCultureInfo;
    private readonly IUiThemeColors themeColors;

    public CefInitializer(IAppSpecificPathsViewModel appSpecificPaths,
                          IBrowserDeveloperToolsAvailable browserDeveloperToolsAvailable,
                          ICefWrapper cefWrapper,
                          IFileSystem fileSystem,
                          ICurrentCultureInfo currentCultureInfo,
                          IUiThemeColors themeColors)
    {
        this.appSpecificPaths = appSpecificPaths;
        this.browserDeveloperToolsAvailable = browserDeveloperToolsAvailable;
        this.cefWrapper = cefWrapper;
        this.currentCultureInfo = currentCultureInfo;
        this.themeColors = themeColors;
        // Runs on every construction, so the roaming cache folder is removed before any browser
        // starts. The fileSystem is not kept as a field because only this call uses it.
        DeleteRoamingCacheDirectory(appSpecificPaths.RoamingCacheDirectory, fileSystem);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool Initialize()
    {
        // An already initialized runtime returns false, just like the error case. So the result
        // means "initialized by this call", not "runtime is ready".
        if (!cefWrapper.IsInitialized)
        {
            if (cefWrapper.IsError)
                return false;

            var cefSettings = new CefSettings
            {
                RemoteDebuggingPort = browserDeveloperToolsAvailable.IsRemoteDebuggingAvailable
                    ? 8088
                    : null,
                LogFileName = appSpecificPaths.CefSharpLogFile,
                CachePath = appSpecificPaths.DefaultCacheDirectory,
                BackgroundColor = DetermineBackgroundColor(),
                Locale = currentCultureInfo.CurrentCulture,
            };

            return cefWrapper.Initialize(cefSettings);
        }

        return false;
    }

    private uint DetermineBackgroundColor()
    {
        // The theme supplies a color string such as "#FF1E1E1E". ColorConverter parses it into a
        // WPF Color, which is then turned into the uint that CefSettings.BackgroundColor takes. A
        // string the converter cannot parse throws here, inside Initialize.
        return ((Color)ColorConverter.ConvertFromString(themeColors.CefBackgroundColor)).ToUInt();
    }

    private static void DeleteRoamingCacheDirectory(string oldCachePath, IFileSystem? fileSystem)
    {
        try
        {
            // The second argument is passed as false. Any exception is swallowed so construction
            // never fails on this cleanup, and a null fileSystem skips the call.
            fileSystem?.DeleteDirectory(oldCachePath, false);
        }
        catch (Exception)
        {
            // ignoring failed deletion of cache directory in Roaming
        }
    }
}
