/*
 * Edits the proxy settings as a form that is saved only on request. The constructor copies the
 * current values from the proxy handler into local fields, so edits stay local until ApplyChanges.
 * Validators check Host, Username and Port. Reactive rules clear the credentials when UseProxy
 * changes and clear the password when credentials are turned off. ApplyChanges compares each value
 * with the handler, writes only valid and changed values, and calls the handler's own ApplyChanges
 * once at the end if anything changed. Each field also exposes a read-only flag from the handler,
 * and those flags drive IsProxyAdminControlled.
 */
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Security;
using DeepL.Models.Proxy;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.Helper.Valiation;
using DeepL.Utilities;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;

namespace DeepL.ViewModels.Preferences.Advanced;

internal sealed class ProxyPreferencesViewModel : ViewModelBase, IProxyPreferencesViewModel, IScopeInstance
{
    private readonly IInstanceProxyHandling instanceProxyHandling;

    /// <summary>
    /// True if any single field is locked by the handler.
    /// </summary>
    public bool IsProxyAdminControlled => IsUseProxyReadOnly || IsUseProxyCredentialsReadOnly || IsUsernameReadOnly || IsPasswordReadOnly || IsHostReadOnly || IsPortReadOnly;

    private bool useProxy;

    public bool UseProxy
    {
        get => useProxy;
        set
        {
            if(SetAndRaisePropertyChanged(ref useProxy, value))
            {
                RaisePropertyChanged(nameof(ShowUseProxyTitle));
            }
        }
    }

    public bool IsUseProxyReadOnly => instanceProxyHandling.IsUseProxyReadOnly;
    /// <summary>
    /// True only when the toggle is both locked and on, so it is re-raised from UseProxy's setter
    /// because it is derived from that value.
    /// </summary>
    public bool ShowUseProxyTitle => IsUseProxyReadOnly && UseProxy;

    private bool useProxyCredentials;

    public bool UseProxyCredentials
    {
        get => useProxyCredentials;
        set
        {
            if (SetAndRaisePropertyChanged(ref useProxyCredentials, value))
            {
                RaisePropertyChanged(nameof(ShowUseProxyCredentialsTitle));
            }
        }
    }
    public bool IsUseProxyCredentialsReadOnly => instanceProxyHandling.IsUseProxyCredentialsReadOnly;
    public bool ShowUseProxyCredentialsTitle => IsUseProxyCredentialsReadOnly && UseProxyCredentials;

    private string host;

    public string Host
    {
        get => host;
        set => SetAndRaisePropertyChanged(ref host, value);
    }

    public bool IsHostReadOnly => instanceProxyHandling.IsProxyHostReadOnly;

    /// <summary>
    /// Offered only for editable, non-empty text. The Host subscription in the constructor
    /// re-raises it on every change.
    /// </summary>
    public bool IsHostDeleteable => !IsHostReadOnly && !string.IsNullOrEmpty(Host);
    public System.Windows.Input.ICommand DeleteHostCommand { get; }

    private string port;

    public string Port
    {
        get => port;
        set => SetAndRaisePropertyChanged(ref port, value);
    }

    public bool IsPortReadOnly => instanceProxyHandling.IsProxyPortReadOnly;

    private string username;

    public string Username
    {
        get => username;
        set => SetAndRaisePropertyChanged(ref username, value);
    }

    public bool IsUsernameReadOnly => instanceProxyHandling.IsProxyUsernameReadOnly;
    public bool IsUsernameDeleteable => !IsUsernameReadOnly && !string.IsNullOrEmpty(Username);
    public System.Windows.Input.ICommand DeleteUsernameCommand { get; }

    private SecureString password;

    public SecureString Password
    {
        get => password;
        set => SetAndRaisePropertyChanged(ref password, value);
    }

    public bool IsPasswordReadOnly => instanceProxyHandling.IsProxyPasswordReadOnly;

    private readonly CompositeDisposable compositeDisposable = [];

    public ProxyPreferencesViewModel(
        IHaveMainScheduler haveMainScheduler,
        IInstanceProxyHandling instanceProxyHandling,
        StringNotWhitespaceValidator stringNotWhitespaceValidator,
        Func<Tuple<int, int>, IntStringRangeValidator> intStringRangeValidatorFactory
        )
    {
        this.instanceProxyHandling = instanceProxyHandling;
        useProxy = this.instanceProxyHandling.UseProxy;
        useProxyCredentials = this.instanceProxyHandling.UseProxyCredentials;
        username = this.instanceProxyHandling.ProxyUsername;
        password = this.instanceProxyHandling.ProxyPassword;
        host = this.instanceProxyHandling.ProxyHost;
        // Port is held as text so that invalid input can stay in the field and be reported by the
        // range validator.
        port = this.instanceProxyHandling.ProxyPort.ToString();
        DeleteHostCommand = new SimpleCommand(() =>
        {
            Host = string.Empty;
        });
        DeleteUsernameCommand = new SimpleCommand(() =>
        {
            Username = string.Empty;
        });
        // Each time UseProxy takes a new value while credentials are on, credentials are switched
        // off. That in turn triggers the password-clearing rule below.
        this.ObserveProperty(nameof(UseProxy))
            .Select(_ => UseProxy)
            .DistinctUntilChanged()
            .Where(_ => UseProxyCredentials)
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(_ =>
            {
                UseProxyCredentials = false;
            })
            .DisposeLaterBy(compositeDisposable);
        // Turning credentials off replaces the password with an empty SecureString, so an old
        // password does not linger in the form.
        this.ObserveProperty(nameof(UseProxyCredentials))
            .Select(_ => UseProxyCredentials)
            .DistinctUntilChanged()
            .Where(_ => !UseProxyCredentials)
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(_ =>
            {
                Password = new SecureString();
            })
            .DisposeLaterBy(compositeDisposable);
        this.ObserveProperty(nameof(Host))
            .Subscribe(_ => RaisePropertyChanged(nameof(IsHostDeleteable)))
            .DisposeLaterBy(compositeDisposable);
        this.ObserveProperty(nameof(Username))
            .Subscribe(_ => RaisePropertyChanged(nameof(IsUsernameDeleteable)))
            .DisposeLaterBy(compositeDisposable);
        AddValidator(nameof(Host), stringNotWhitespaceValidator)
            .DisposeLaterBy(compositeDisposable);
        AddValidator(nameof(Username), stringNotWhitespaceValidator)
            .DisposeLaterBy(compositeDisposable);
        // The validator accepts ports from 0 to 65535 as parsed integer text.
        AddValidator(nameof(Port), intStringRangeValidatorFactory(Tuple.Create(0, 65535)))
            .DisposeLaterBy(compositeDisposable);
        // Runs every validator once, so the initial values already carry error state before the
        // user edits anything.
        ValidateAll();
    }

    /// <summary>
    /// Changes only the form fields. Nothing reaches the proxy handler until ApplyChanges is
    /// called.
    /// </summary>
    public void Reset()
    {
        Host = string.Empty;
        Port = string.Empty;
        UseProxy = false;
        UseProxyCredentials = false;
        Username = string.Empty;
        Password = new SecureString();
    }

    public void ApplyChanges()
    {
        // Collects whether any handler value was written, so the handler's ApplyChanges runs at
        // most once.
        var settingsChanged = false;
        // means handling proxy settings
        if (!UseProxy && instanceProxyHandling.UseProxy)
        {
            // reset
            instanceProxyHandling.UseProxy = false;
            instanceProxyHandling.ProxyHost = string.Empty;
            instanceProxyHandling.ProxyPort = 80;
            settingsChanged = true;
        }
        else if (UseProxy && !instanceProxyHandling.UseProxy && !HasErrorStrings(nameof(Host), nameof(Port)))
        {
            instanceProxyHandling.UseProxy = true;
            settingsChanged = true;
        }
        
        // This block runs even right after a disable reset, so valid Host and Port text is then
        // copied over the reset values.
        if (!HasErrorStrings(nameof(Host), nameof(Port)))
        {
            if (instanceProxyHandling.ProxyHost != Host)
            {
                instanceProxyHandling.ProxyHost = Host;
                settingsChanged = true;
            }

            // The pattern match skips null, so text that cannot be parsed never overwrites the
            // stored port.
            if (ConvertTextToPortNumber(Port) is { } portNumber && instanceProxyHandling.ProxyPort != portNumber)
            {
                instanceProxyHandling.ProxyPort = portNumber;
                settingsChanged = true;
            }
        }

        if (!UseProxyCredentials && instanceProxyHandling.UseProxyCredentials)
        {
            // reset
            instanceProxyHandling.UseProxyCredentials = false;
            instanceProxyHandling.ProxyUsername = string.Empty;
            instanceProxyHandling.ProxyPassword = new SecureString();
            settingsChanged = true;
        }
        else if (UseProxyCredentials && !instanceProxyHandling.UseProxyCredentials && !HasErrorStrings(nameof(Username), nameof(Password)))
        {
            instanceProxyHandling.UseProxyCredentials = true;
            settingsChanged = true;
        }

        if (!HasErrorStrings(nameof(Username), nameof(Password)))
        {
            if (instanceProxyHandling.ProxyUsername != Username)
            {
                instanceProxyHandling.ProxyUsername = Username;
                settingsChanged = true;
            }

            // SecureString has no value equality, so both passwords are turned into plain strings
            // and compared as text.
            if (!string.Equals(instanceProxyHandling.ProxyPassword.ToUnsecureString(),
                Password.ToUnsecureString()))
            {
                instanceProxyHandling.ProxyPassword = Password;
                settingsChanged = true;
                RaisePropertyChanged(nameof(ApplyChanges));
            }
        }

        // The handler's own ApplyChanges is called only when at least one value above was written.
        if (settingsChanged)
        {
            instanceProxyHandling.ApplyChanges();
        }
    }

    /// <summary>
    /// Example: "8080" gives 8080. " 80" gives null because of the space, and "-1" and "abc" also
    /// give null. "70000" gives 70000 because no upper limit is checked here; ApplyChanges only
    /// calls this when Port has no validation errors.
    /// </summary>
    public int? ConvertTextToPortNumber(string portText)
    {
        if (string.IsNullOrWhiteSpace(portText) || portText.Contains(' ') || !int.TryParse(portText, out var portNumber) || portNumber < 0)
        {
            return null;
        }

        return portNumber;
    }

    /// <summary>
    /// Disposing the composite ends all property subscriptions and validator registrations made in
    /// the constructor.
    /// </summary>
    public void Dispose()
    {
        compositeDisposable.Dispose();
    }
}
