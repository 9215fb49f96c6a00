/*
 * Holds the Sentry DSN and an environment name that is limited to PROD, TEST or LOCAL.
 */
using System.Collections.Generic;
using System.Linq;
using DeepL.Utilities.Logging;

namespace DeepL.Utilities.Sentry.Logging
{
    internal class SentryLoggerConfig : ISentryLoggerConfig
    {
        private static readonly IList<string> allowedSentryEnvironments = new List<string>
        {
            "PROD",
            "TEST",
            "LOCAL"
        };

        private static readonly string defaultSentryEnvironment = "TEST";

        public string Dsn { get; }
        public string Environment { get; }

        /// <summary>
        /// A null, empty or whitespace DSN counts as empty, and the Serilog enricher then adds no
        /// Sentry sink.
        /// </summary>
        public bool IsEmpty => string.IsNullOrWhiteSpace(Dsn);

        public SentryLoggerConfig(string dsn, string environment)
        {
            Dsn = dsn;
            // The match is case-sensitive, so "prod" becomes TEST, and so does null.
            Environment = environment != null && allowedSentryEnvironments.Contains(environment)
                ? environment
                : defaultSentryEnvironment;
        }
    }
}
