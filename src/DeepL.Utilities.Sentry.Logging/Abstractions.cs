/*
 * Contracts used by the Sentry logging setup: enrichers and tag providers act on outgoing events,
 * while the release, proxy and sampling providers supply values for the Sentry options built when
 * the Serilog sink is configured.
 */
using System;
using System.Collections.Generic;
using System.Reactive;
using System.Security;
using Sentry;

namespace DeepL.Utilities.Sentry.Logging
{
    public interface ISentryEventEnricher
    {
        /// <summary>
        /// The returned event replaces the input and is passed on to the next enricher.
        /// </summary>
        SentryEvent Enrich(SentryEvent sentryEvent);
    }

    public interface ISentryEventTagProvider
    {
        IDictionary<string, string> GetTagsForSentryEvent();
    }

    public interface ISentryProxyProvider
    {
        IObservable<Unit> ObserveChange { get; }
        string SentryProxyUrl { get; }
        string SentryProxyUsername { get; }
        SecureString SentryProxyPassword { get; }
    }

    public interface ISentryReleaseVersionProvider
    {
        string GetReleaseVersion();
    }

    public interface ISentryTracesSampler
    {
        double DetermineTraces(string name);
    }

    public interface ISentryUserProvider
    {
        string SentryUser { get; }
    }

    public interface ISentryCaptureException
    {
        void CaptureException(Exception ex);
    }
}
