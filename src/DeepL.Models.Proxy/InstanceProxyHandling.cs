/*
 * Exposes the six proxy settings as typed properties backed by app configuration, and registers
 * each setting with its default when constructed. Every getter and setter goes straight to
 * appConfiguration, so reads reflect the currently stored value and writes land there at once.
 * Writes raise no notification of their own: callers set the properties, then call ApplyChanges,
 * which pushes one signal through a subject to whoever subscribed to ObserveChange. The subject is
 * released together with this instance.
 */
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Reactive;
using System.Security;
using DeepL.Models.Configuration;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;

namespace DeepL.Models.Proxy;

internal sealed class InstanceProxyHandling : IInstanceProxyHandling, IContainerInstance, IDisposable
{
    /// <summary>
    /// A plain Subject keeps no history, so a subscriber that attaches after ApplyChanges has
    /// already run never sees that signal.
    /// </summary>
    private readonly Subject<Unit> observeChange = new Subject<Unit>();

    private readonly CompositeDisposable compositeDisposable = [];

    private readonly IAppConfiguration appConfiguration;

    public InstanceProxyHandling(IAppConfigurationRegistry appConfigurationRegistry, IAppConfiguration appConfiguration)
    {
        this.appConfiguration = appConfiguration;
        
        // Registration runs before any property can be read; the defaults given here (false, empty
        // string, 0, empty SecureString) match the fallbacks the getters pass to
        // GetValueOrDefault.
        appConfigurationRegistry.RegisterAppConfigurationSetting(InstanceProxyConfigurationNames.UseProxySettingName, false);
        appConfigurationRegistry.RegisterAppConfigurationSetting(InstanceProxyConfigurationNames.ProxyHostSettingName, string.Empty);
        appConfigurationRegistry.RegisterAppConfigurationSetting(InstanceProxyConfigurationNames.ProxyPortSettingName, 0);
        appConfigurationRegistry.RegisterAppConfigurationSetting(InstanceProxyConfigurationNames.UseProxyCredentialsSettingName, false);
        appConfigurationRegistry.RegisterAppConfigurationSetting(InstanceProxyConfigurationNames.ProxyUsernameSettingName, string.Empty, false);
        appConfigurationRegistry.RegisterAppConfigurationSetting(InstanceProxyConfigurationNames.ProxyPasswordSettingName, new SecureString(), false);
        
        // Hands the subject to compositeDisposable so that Dispose releases it along with this
        // instance.
        observeChange.DisposeLaterBy(compositeDisposable);
    }

    /// <inheritdoc />
    public IObservable<Unit> ObserveChange => observeChange.AsObservable();

    /// <inheritdoc />
    public void ApplyChanges()
    {
        // The only place the subject is fed, so changing properties without calling this notifies
        // no subscriber.
        observeChange.OnNextUnit();
    }

    public bool UseProxy
    {
        // Nothing is cached; each read asks the configuration again.
        get => appConfiguration.GetValueOrDefault(InstanceProxyConfigurationNames.UseProxySettingName, false);
        set => appConfiguration.SetValue(InstanceProxyConfigurationNames.UseProxySettingName, value);
    }

    /// <inheritdoc/>
    public bool IsUseProxyReadOnly => appConfiguration.IsReadOnly(InstanceProxyConfigurationNames.UseProxySettingName);

    public string ProxyHost
    {
        get => appConfiguration.GetValueOrDefault(InstanceProxyConfigurationNames.ProxyHostSettingName, string.Empty);
        set => appConfiguration.SetValue(InstanceProxyConfigurationNames.ProxyHostSettingName, value);
    }

    /// <inheritdoc/>
    public bool IsProxyHostReadOnly => appConfiguration.IsReadOnly(InstanceProxyConfigurationNames.ProxyHostSettingName);
    
    public int ProxyPort
    {
        // The value is stored as written; the 0 to 65535 range is checked only in
        // AreSettingsApplyable, not here.
        get => appConfiguration.GetValueOrDefault(InstanceProxyConfigurationNames.ProxyPortSettingName, 0);
        set => appConfiguration.SetValue(InstanceProxyConfigurationNames.ProxyPortSettingName, value);
    }

    /// <inheritdoc/>
    public bool IsProxyPortReadOnly => appConfiguration.IsReadOnly(InstanceProxyConfigurationNames.ProxyPortSettingName);

    public bool UseProxyCredentials
    {
        get => appConfiguration.GetValueOrDefault(InstanceProxyConfigurationNames.UseProxyCredentialsSettingName, false);
        set => appConfiguration.SetValue(InstanceProxyConfigurationNames.UseProxyCredentialsSettingName, value);
    }

    /// <inheritdoc/>
    public bool IsUseProxyCredentialsReadOnly => appConfiguration.IsReadOnly(InstanceProxyConfigurationNames.UseProxyCredentialsSettingName);

    public string ProxyUsername
    {
        get => appConfiguration.GetValueOrDefault(InstanceProxyConfigurationNames.ProxyUsernameSettingName, string.Empty);
        set => appConfiguration.SetValue(InstanceProxyConfigurationNames.ProxyUsernameSettingName, value);
    }

    /// <inheritdoc/>
    public bool IsProxyUsernameReadOnly => appConfiguration.IsReadOnly(InstanceProxyConfigurationNames.ProxyUsernameSettingName);

    public SecureString ProxyPassword
    {
        // When the setting is absent, each read allocates a new empty SecureString, so two reads
        // need not return the same instance.
        get => appConfiguration.GetValueOrDefault(InstanceProxyConfigurationNames.ProxyPasswordSettingName, new SecureString());
        set => appConfiguration.SetValue(InstanceProxyConfigurationNames.ProxyPasswordSettingName, value);
    }

    /// <inheritdoc/>
    public bool IsProxyPasswordReadOnly => appConfiguration.IsReadOnly(InstanceProxyConfigurationNames.ProxyPasswordSettingName);

    public void Dispose()
    {
        // Disposing compositeDisposable releases the subject added in the constructor.
        compositeDisposable.Dispose();
    }
}
