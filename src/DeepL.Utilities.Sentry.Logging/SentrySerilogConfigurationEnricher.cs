/*
 * Adds a Sentry sink to a Serilog configuration when a non-empty Sentry config is present, and
 * otherwise returns the configuration unchanged. The sink options take the DSN and environment
 * from the config, the release from the version provider, trace rates from the sampler and an
 * optional HTTP proxy from the proxy provider. Before each event is sent, the enrichers run in
 * order and then every tag provider adds its tags. Failures in either step are logged at Info
 * level and do not drop the event. SentryTracesSampler gives a fixed rate for each listed
 * transaction name, a default rate for other names, or every trace in debug mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Sentry;
using Sentry.Serilog;
using DeepL.Utilities.Logging;
using Serilog;
using Serilog.Events;
using ILogger = DeepL.Utilities.Logging.ILogger;

namespace DeepL.Utilities.Sentry.Logging
{
    internal class SentrySerilogConfigurationEnricher : ISerilogConfigurationEnricher
    {
        private readonly IEnumerable<ISentryEventEnricher> sentryEventEnrichers;
        private readonly IEnumerable<ISentryEventTagProvider> sentryEventTagProviders;
        private readonly ISentryReleaseVersionProvider sentryReleaseVersionProvider;
        private readonly ISentryLoggerConfig loggerConfiguration;
        private readonly ISentryTracesSampler sentryTracesSampler;
        private readonly ISentryProxyProvider sentryProxyProvider;

        public SentrySerilogConfigurationEnricher(
            ISentryLoggerConfig configuration,
            IEnumerable<ISentryEventEnricher> enrichers,
            IEnumerable<ISentryEventTagProvider> tagProviders,
            ISentryReleaseVersionProvider sentryReleaseVersionProvider,
            ISentryProxyProvider sentryProxyProvider,
            ISentryTracesSampler sentryTracesSampler)
        {
            sentryEventEnrichers = enrichers;
            sentryEventTagProviders = tagProviders;
            loggerConfiguration = configuration;
            this.sentryReleaseVersionProvider = sentryReleaseVersionProvider;
            this.sentryTracesSampler = sentryTracesSampler;
            this.sentryProxyProvider = sentryProxyProvider;
        }

        public LoggerConfiguration Enrich(ILogger logger, LoggerConfiguration config)
        {
            ISentryLoggerConfig localSentryLoggerConfig = loggerConfiguration;
            return localSentryLoggerConfig != null && !localSentryLoggerConfig.IsEmpty
                ? config.WriteTo.Sentry(opt =>
                {
                    opt.Dsn = localSentryLoggerConfig.Dsn;
                    // Log events at Information level or above become breadcrumbs, and the
                    // MaxBreadcrumbs setting below keeps at most 50 of them.
                    opt.MinimumBreadcrumbLevel = LogEventLevel.Information;
                    opt.Environment = localSentryLoggerConfig.Environment;
                    opt.MaxBreadcrumbs = 50;
                    opt.Release = sentryReleaseVersionProvider.GetReleaseVersion();
                    opt.AutoSessionTracking = true;
                    // Sampling depends only on the transaction name and ignores the rest of the
                    // sampling context.
                    opt.TracesSampler = context =>
                    {
                        return sentryTracesSampler.DetermineTraces(context.TransactionContext.Name);
                    };

                    // bool.ToString gives "True" or "False", lowercased here, so the tag is "true"
                    // only when the environment is exactly PROD.
                    opt.DefaultTags["found_in_prod"] = (localSentryLoggerConfig.Environment == "PROD").ToString().ToLowerInvariant();

                    string proxyUrl = sentryProxyProvider.SentryProxyUrl;
                    // A proxy is set only when the URL is non-blank and parses as an absolute URI;
                    // otherwise HttpProxy is null. Credentials are attached only when the username
                    // is non-blank and the password is non-null, and otherwise the proxy is used
                    // without them.
                    opt.HttpProxy = !string.IsNullOrWhiteSpace(proxyUrl) && Uri.TryCreate(proxyUrl, UriKind.Absolute, out Uri proxyUri)
                        ? new WebProxy()
                        {
                            Address = proxyUri,
                            Credentials = !string.IsNullOrWhiteSpace(sentryProxyProvider.SentryProxyUsername)
                                && sentryProxyProvider.SentryProxyPassword != null
                                ? new NetworkCredential(sentryProxyProvider.SentryProxyUsername,
                                    sentryProxyProvider.SentryProxyPassword)
                                : null
                        }
                        : null;

                    // Enrichers run before tag providers, so a provider's SetTag replaces any tag
                    // with the same key that an enricher set.
                    opt.SetBeforeSend((ev) =>
                    {
                        SentryEvent enrichedSentryEvent = EnrichEvent(ev, logger);
                        AppendTagsToEvent(enrichedSentryEvent, logger);
                        return enrichedSentryEvent;
                    });
                })
                : config;
        }

        /// <summary>
        /// Passes the event through each enricher in order, and each one receives the previous
        /// result. An enricher that throws is logged and skipped, so the event keeps the last
        /// successful result and the later enrichers still run.
        /// </summary>
        private SentryEvent EnrichEvent(SentryEvent ev, ILogger logger)
        {
            SentryEvent result = ev;
            foreach (ISentryEventEnricher sentryEventEnricher in sentryEventEnrichers)
            {
                try
                {
                    result = sentryEventEnricher.Enrich(result);
                }
                catch (Exception ex)
                {
                    logger.Info("Exception during enriching sentry event: {Exception}", ex);
                }
            }

            return result;
        }

        /// <summary>
        /// Copies each provider's tags onto the event and ignores pairs whose key or value is null
        /// or empty. When a provider throws, the error is logged, any tags it yielded before the
        /// failure stay set, and the remaining providers still run.
        /// </summary>
        private void AppendTagsToEvent(SentryEvent currentEvent, ILogger logger)
        {
            foreach (ISentryEventTagProvider sentryEventTagProvider in sentryEventTagProviders)
            {
                try
                {
                    var tagPairs = sentryEventTagProvider.GetTagsForSentryEvent().Where(tag => !string.IsNullOrEmpty(tag.Key) && !string.IsNullOrEmpty(tag.Value));
                    foreach (KeyValuePair<string, string> tag in tagPairs)
                    {
                        currentEvent.SetTag(tag.Key, tag.Value);
                    }
                }
                catch (Exception ex)
                {
                    logger.Info("Exception during getting tags for sentry event: {Exception}", ex);
                }
            }
        }
    }

    internal sealed class SentryTracesSampler : ISentryTracesSampler
    {
        internal const double DefaultTracingSample = 0.009; // 0.9% target sampled traces
        private static readonly IDictionary<string, double> traceSamples = new Dictionary<string, double>
        {
            ["/deepl.pb.analytics.windows.StatisticsService/Push"] = 0.0005, // 0.05% of statistics/usage traces
            ["/deepl.pb.account_service.AccountService/GetAccountInformation"] = 0.002 // 0.2% of account information calls
        };

        private readonly Environment.IRunMode runMode;

        public SentryTracesSampler(Environment.IRunMode runMode)
        {
            this.runMode = runMode;
        }

        public double DetermineTraces(string name)
        {
            // In debug run mode every transaction is sampled, whatever its name.
            if (runMode.IsDebug)
            {
                return 1.0;
            }

            // Only the exact name matches, because the lookup uses the dictionary's default
            // ordinal comparison. For example,
            // "/deepl.pb.account_service.AccountService/GetAccountInformation" yields 0.002, and
            // any other unlisted name falls back to 0.009.
            if (traceSamples.TryGetValue(name, out double sample))
            {
                return sample;
            }

            return DefaultTracingSample;
        }
    }
}
