/*
 * Writes text to the clipboard and reports success as a boolean.
 */
using System.Threading.Tasks;

namespace DeepL.Models.Browser;

public interface IClipboardWriter
{
    Task<bool> WriteTextToClipboardAsync(string text);
}
