/*
 * Declares the proxy settings a view can read, the applyability flags, a change stream, and calls
 * to apply changes or build a server string.
 */
using System;
using System.Reactive;
using System.Security;



#nullable disable

namespace DeepL.ViewModels.Proxy
{
    public interface IInstanceProxyHandlingViewModel
    {
        bool AreSettingsApplyable { get; }
        bool AreCredentialsApplyable { get; }

        /// <summary>
        /// Items are Unit and carry no data, so current values come from the properties below.
        /// </summary>
        IObservable<Unit> ObserveChange { get; }

        string Host { get; }
        int Port { get; }
        string Username { get; }
        SecureString Password { get; }

        void ApplyChanges();

        string BuildProxyServerString();
    }
}
