/*
 * Wraps the Windows clipboard reader and writer so callers never see their exceptions. A failed
 * read gives empty contents, and a failed write gives false. Both methods run at once and return
 * finished tasks.
 */
using DeepL.Models.Browser;
using DeepL.Utilities.DI;
using DeepL.Utilities.Logging;

namespace DeepL.ViewModels.Clipboard;

// The clipboard as the models read and write it (e.g. TextPaster): the Windows clipboard, with failures logged.
internal sealed class ClipboardReaderWriter : IClipboardReader, IClipboardWriter, IContainerInstance
{
    private readonly IWindowsClipboardReader windowsClipboardReader;
    private readonly IWindowsClipboardWriter windowsClipboardWriter;
    private readonly ILogger logger;

    public ClipboardReaderWriter(IWindowsClipboardReader windowsClipboardReader, IWindowsClipboardWriter windowsClipboardWriter, ILogger logger)
    {
        this.windowsClipboardReader = windowsClipboardReader;
        this.windowsClipboardWriter = windowsClipboardWriter;
        this.logger = logger;
    }

    /// <summary>
    /// Returns an already completed task. An exception from the Windows reader is caught here, not
    /// put into the task.
    /// </summary>
    public Task<ClipboardContents> GetTextFromClipboardAsync(bool logErrorInSentry)
    {
        try
        {
            return Task.FromResult(windowsClipboardReader.GetWindowsClipboardContents());
        }
        catch (Exception e)
        {
            // logErrorInSentry only chooses the log level: Error when true, Warning when false.
            if (logErrorInSentry)
            {
                logger.Error("Could not read the clipboard: {Exception}", e);
            }
            else
            {
                logger.Warning("Could not read the clipboard: {Exception}", e);
            }

            // On failure the caller gets ClipboardContents.Empty instead of an exception.
            return Task.FromResult(ClipboardContents.Empty);
        }
    }

    /// <summary>
    /// Returns true after a successful write. A failure is logged at Warning level and gives false.
    /// </summary>
    public Task<bool> WriteTextToClipboardAsync(string text)
    {
        try
        {
            windowsClipboardWriter.SetWindowsClipboardContents(text);
            return Task.FromResult(true);
        }
        catch (Exception e)
        {
            logger.Warning("Could not write to the clipboard: {Exception}", e);
            return Task.FromResult(false);
        }
    }
}
