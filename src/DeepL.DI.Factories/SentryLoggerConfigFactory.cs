/*
 * Builds a Sentry logger configuration from the settings' DSN and environment. Create reads both
 * values on every call, so it sees their current state rather than their state at construction.
 */
using DeepL.Utilities.DI;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Sentry.Logging;
using DeepL.ViewModels.Settings;

namespace DeepL.DI.Factories;

internal sealed class SentryLoggerConfigFactory : IFactory<ISentryLoggerConfig>, IContainerInstance
{
    private readonly ISettings settings;

    public SentryLoggerConfigFactory(ISettings settings)
    {
        this.settings = settings;
    }

    public ISentryLoggerConfig Create()
    {
        return new SentryLoggerConfig(settings.SentryDSN, settings.SentryEnvironment);
    }
}
