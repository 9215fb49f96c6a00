using Serilog;

namespace DeepL.Utilities.Logging;

/// <summary>
/// Allows attaching additional log targets or similar, external to this project.
/// </summary>
public interface ISerilogConfigurationEnricher
{
	/// <summary>
	/// Callers should keep building from the returned configuration rather than the one passed in.
	/// </summary>
	LoggerConfiguration Enrich(ILogger logger, LoggerConfiguration config);
}
