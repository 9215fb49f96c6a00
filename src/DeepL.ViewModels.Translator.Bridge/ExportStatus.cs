/*
 * Enumerates the outcomes an export can end with, including cancellation and failure.
 */
namespace DeepL.ViewModels.Translator.Bridge;

public enum ExportStatus
{
	NoData,
	UserCancelled,
	Error,
	Success
}
