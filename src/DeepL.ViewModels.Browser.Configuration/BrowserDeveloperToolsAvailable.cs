/*
 * Decides whether the embedded browser may offer its developer tools, page reload and remote
 * debugging. The constructor registers one app configuration setting name per feature with the
 * registry. Each property then calls one shared check with its own setting name. That check grants
 * the feature whenever the hidden menu is available, and otherwise reads the feature's setting,
 * falling back to false when it has no value.
 */
using DeepL.Models.Configuration;
using DeepL.Utilities.DI;
using DeepL.ViewModels.HiddenMenu.Display;

namespace DeepL.ViewModels.Browser.Configuration;

internal class BrowserDeveloperToolsAvailable : IBrowserDeveloperToolsAvailable, IContainerInstance
{
    public const string DevToolsEnabledSettingName = "browser.devtools.enabled";
    public const string ReloadEnabledSettingName = "browser.reload.enabled";
    public const string RemoteDebuggingEnabledSettingName = "browser.remotedebugging.enabled";

    private readonly IHiddenMenuAvailable hiddenMenuAvailable;
    private readonly IAppConfiguration appConfiguration;

    public BrowserDeveloperToolsAvailable(
        IHiddenMenuAvailable hiddenMenuAvailable,
        IAppConfiguration appConfiguration,
        IAppConfigurationRegistry appConfigurationRegistry)
    {
        this.hiddenMenuAvailable = hiddenMenuAvailable;
        this.appConfiguration = appConfiguration;

        appConfigurationRegistry.RegisterAppConfigurationSetting(DevToolsEnabledSettingName, false, true);
        appConfigurationRegistry.RegisterAppConfigurationSetting(ReloadEnabledSettingName, false, true);
        appConfigurationRegistry.RegisterAppConfigurationSetting(RemoteDebuggingEnabledSettingName, false, true);
    }

    public bool IsDevToolsAvailable
    {
        get
        {
            return this.IsAvailable(DevToolsEnabledSettingName);
        }
    }

    public bool IsReloadAvailable
    {
        get
        {
            return this.IsAvailable(ReloadEnabledSettingName);
        }
    }

    public bool IsRemoteDebuggingAvailable
    {
        get
        {
            return this.IsAvailable(RemoteDebuggingEnabledSettingName);
        }
    }

    /// <summary>
    /// The check short-circuits, so the setting is not read at all while the hidden menu is
    /// available. For example, with the hidden menu off and browser.reload.enabled unset,
    /// IsReloadAvailable is false.
    /// </summary>
    private bool IsAvailable(string settingName)
    {
        return this.hiddenMenuAvailable.IsHiddenMenuAvailable
               || this.appConfiguration.GetValueOrDefault(settingName, false);
    }
}
