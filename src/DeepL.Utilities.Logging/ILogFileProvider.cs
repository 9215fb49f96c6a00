/*
 * Exposes the directory the main logger writes its file into, plus two lists of log file names.
 */
namespace DeepL.Utilities.Logging;

public interface ILogFileProvider
{
	string DeepLLogDirectory { get; }
	string[] DeepLLogFileNames { get; }
	string[] AdditionalLogFileNames { get; }
}
