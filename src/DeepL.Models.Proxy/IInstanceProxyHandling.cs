using System.Security;

namespace DeepL.Models.Proxy;

/// <summary>
/// Proxy handling for a given instance.
/// </summary>
public interface IInstanceProxyHandling
{
    /// <summary>
    /// Raises when changes should be applied.
    /// After creating the observable, you should subscribe right away as it could happen that a change was already applied.
    /// </summary>
    IObservable<System.Reactive.Unit> ObserveChange { get; }
    
    /// <summary>
    /// Creates a change notification.
    /// </summary>
    void ApplyChanges();
    
    /// <summary>
    /// Use proxy.
    /// </summary>
    bool UseProxy { get; set; }

    /// <summary>
    /// Determines whether <see cref="UseProxy"/> is read only.
    /// </summary>
    bool IsUseProxyReadOnly { get; }

    /// <summary>
    /// The proxy host.
    /// </summary>
    string ProxyHost { get; set; }
    
    /// <summary>
    /// Determines whether <see cref="ProxyHost"/> is read only.
    /// </summary>
    bool IsProxyHostReadOnly { get; }

    /// <summary>
    /// The proxy port.
    /// </summary>
    int ProxyPort { get; set; }
    
    /// <summary>
    /// Determines whether <see cref="ProxyPort"/> is read only.
    /// </summary>
    bool IsProxyPortReadOnly { get; }

    /// <summary>
    /// Use proxy credentials.
    /// </summary>
    bool UseProxyCredentials { get; set; }

    /// <summary>
    /// Determines whether <see cref="UseProxyCredentials"/> is read only.
    /// </summary>
    bool IsUseProxyCredentialsReadOnly { get; }

    /// <summary>
    /// proxy credentials username.
    /// </summary>
    string ProxyUsername { get; set; }

    /// <summary>
    /// Determines whether <see cref="ProxyUsername"/> is read only.
    /// </summary>
    bool IsProxyUsernameReadOnly { get; }

    /// <summary>
    /// proxy credentials password.
    /// </summary>
    SecureString ProxyPassword { get; set; }
    
    /// <summary>
    /// Determines whether <see cref="ProxyPassword"/> is read only.
    /// </summary>
    bool IsProxyPasswordReadOnly { get; }
}
