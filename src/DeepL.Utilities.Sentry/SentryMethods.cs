/*
 * Forwards each exception passed to CaptureException directly to the static
 * SentrySdk.CaptureException, through the ISentryCaptureException interface.
 */
using Sentry;
using DeepL.Utilities.Sentry.Logging;
using System;

namespace DeepL.Utilities.Sentry
{
    internal class SentryMethods : ISentryCaptureException
    {
        public void CaptureException(Exception ex)
        {
            SentrySdk.CaptureException(ex);
        }
    }
}
