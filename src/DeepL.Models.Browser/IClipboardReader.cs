/*
 * Reads the current clipboard contents asynchronously, with a flag for error reporting.
 */
using System.Threading.Tasks;

namespace DeepL.Models.Browser;

public interface IClipboardReader
{
    Task<ClipboardContents> GetTextFromClipboardAsync(bool logErrorInSentry);
}
