/*
 * Exposes a proxy-handling model to views by forwarding every member to the IInstanceProxyHandling
 * passed to the constructor, adding no state or logic of its own.
 */
using System;
using System.Reactive;
using System.Security;
using DeepL.Models.Proxy;


#nullable disable

namespace DeepL.ViewModels.Proxy
{
    internal class InstanceProxyHandlingViewModel : IInstanceProxyHandlingViewModel
    {
        private readonly IInstanceProxyHandling instanceProxyHandling;

        /// <summary>
        /// Expression-bodied, so each read calls the model again and nothing is cached.
        /// </summary>
        public bool AreCredentialsApplyable => instanceProxyHandling.AreCredentialsApplyable();
        public bool AreSettingsApplyable => instanceProxyHandling.AreSettingsApplyable();

        public IObservable<Unit> ObserveChange => instanceProxyHandling.ObserveChange;

        public string Host => instanceProxyHandling.ProxyHost;

        public int Port => instanceProxyHandling.ProxyPort;

        public string Username => instanceProxyHandling.ProxyUsername;

        public SecureString Password => instanceProxyHandling.ProxyPassword;

        /// <summary>
        /// The argument is stored as given; with null, every later member access throws
        /// NullReferenceException.
        /// </summary>
        public InstanceProxyHandlingViewModel(IInstanceProxyHandling instanceProxyHandling)
        {
            this.instanceProxyHandling = instanceProxyHandling;
        }

        public void ApplyChanges()
        {
            instanceProxyHandling.ApplyChanges();
        }

        public string BuildProxyServerString()
        {
            return instanceProxyHandling.BuildProxyServerString();
        }
    }
}
