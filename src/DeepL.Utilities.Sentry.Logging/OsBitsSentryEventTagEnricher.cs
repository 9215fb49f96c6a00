/*
 * Supplies one tag, os.bits, set to "64" or "32" depending on whether the operating system is
 * 64-bit. The value is computed once in the constructor.
 */
using System;
using System.Collections.Generic;

namespace DeepL.Utilities.Sentry.Logging
{
    internal class OsBitsSentryEventTagEnricher : ISentryEventTagProvider
    {
        private readonly IDictionary<string, string> bitTag = new Dictionary<string, string>();

        public OsBitsSentryEventTagEnricher()
        {
            bitTag["os.bits"] = global::System.Environment.Is64BitOperatingSystem ? "64" : "32";
        }

        public IDictionary<string, string> GetTagsForSentryEvent()
        {
            // Both getters return the same dictionary instance on every call.
            return bitTag;
        }

        public IDictionary<string, string> GetTagsForPerfomanceTransaction()
        {
            return bitTag;
        }
    }
}
