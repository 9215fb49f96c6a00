/*
 * Lists every registered app configuration setting with its source, value and read-only flag.
 * Refresh clears Settings and rebuilds it in the registry's order. It runs whenever the proxy
 * handling or the B2B admin configuration reports a change, and otherwise only when a caller
 * invokes it. Dispose ends both subscriptions.
 */
using System.Collections.ObjectModel;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using DeepL.Models.Proxy;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using DeepL.Models.Configuration;
using DeepL.Models.B2B;

namespace DeepL.ViewModels.HiddenMenu.Configuration;

/// <summary>
/// One immutable row per setting. Value is already converted to a string for display.
/// </summary>
internal sealed record HiddenMenuAppConfigurationSettingViewModel(
    string SourceName,
    string Name,
    string Value,
    bool IsReadOnly)
    : IHiddenMenuAppConfigurationSettingViewModel;

internal class HiddenMenuAppConfigurationViewModel : IHiddenMenuAppConfigurationViewModel, IDisposable
{
    public ObservableCollection<IHiddenMenuAppConfigurationSettingViewModel> Settings { get; } = [];

    private readonly CompositeDisposable compositeDisposable = [];

    private readonly IAppConfigurationRegistry appConfigurationRegistry;
    private readonly IAppConfiguration appConfiguration;

    public HiddenMenuAppConfigurationViewModel(IAppConfigurationRegistry appConfigurationRegistry,
                                               IInstanceProxyHandling proxyHandling,
                                               IHaveMainScheduler haveMainScheduler,
                                               IAppConfiguration appConfiguration,
                                               IB2BAdminConfigurationHandling adminConfigurationHandling)
    {
        this.appConfigurationRegistry = appConfigurationRegistry;
        this.appConfiguration = appConfiguration;

        // The constructor does not call Refresh, so Settings stays empty until a change event
        // arrives or a caller refreshes. Both handlers run on the main scheduler, where the
        // collection is mutated.
        proxyHandling.ObserveChange
                     .ObserveOn(haveMainScheduler.MainScheduler)
                     .Subscribe(_ => Refresh())
                     .DisposeLaterBy(compositeDisposable);

        adminConfigurationHandling.ObserveChange
                                  .ObserveOn(haveMainScheduler.MainScheduler)
                                  .Subscribe(_ => Refresh())
                                  .DisposeLaterBy(compositeDisposable);
    }

    public void Refresh()
    {
        // Clearing and then re-adding raises a reset followed by one add notification per setting,
        // instead of diffing against the old rows.
        Settings.Clear();

        foreach (var settingName in appConfigurationRegistry.RegisteredSettingNames)
        {
            var settingSource = appConfiguration.GetSource(settingName);
            // A null value shows as an empty string; any other value shows its ToString form, e.g.
            // a boolean true becomes "True".
            var settingValue = appConfiguration.GetValueObject(settingName)?.ToString() ?? string.Empty;
            var isReadOnly = appConfiguration.IsReadOnly(settingName);
            var setting = new HiddenMenuAppConfigurationSettingViewModel(settingSource.ToString(), settingName, settingValue, isReadOnly);
            Settings.Add(setting);
        }
    }

    public void Dispose()
        => compositeDisposable.Dispose();
}
