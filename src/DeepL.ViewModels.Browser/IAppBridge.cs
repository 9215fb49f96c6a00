/*
 * Contract for the app side of the JavaScript bridge. It tracks and signals page readiness, and
 * offers asynchronous calls that push theme, tab switches, focus, configuration, block state and
 * foreground or background changes into the page.
 */
using System;
using System.Threading.Tasks;
using DeepL.ViewModels.Theming;

namespace DeepL.ViewModels.Browser;

public interface IAppBridge : IJavascriptBridge
{
    bool IsPageReady { get; }

    IObservable<bool> ObservePageReady { get; }

    void OnPageReady();

    Task IsScreenCaptureChangedAsync(bool isScreenCaptureAvailable);

    Task SetUiThemeAsync(SupportedUiTheme uiTheme);

    Task TabSwitchedAsync(TranslatorTabSwitchTab switchedFrom, TranslatorTabSwitchTab switchedTo);

    Task AvailableSpeakersChangedAsync();

    Task SetFocusToSourceTextFieldAsync();

    Task SoftReloadAsync();

    Task OnConfigChangedAsync(string key, string value);

    Task ToggleBlockStateAsync(bool isBlocked);

    Task OnAppEnteredForegroundAsync();

    Task OnAppEnteredBackgroundAsync();
}
