/*
 * Describes Sentry settings as an emptiness flag, a DSN and an environment name.
 */
namespace DeepL.Utilities.Logging;

public interface ISentryLoggerConfig
{
	bool IsEmpty { get; }
	string Dsn { get; }
	string Environment { get; }
}
