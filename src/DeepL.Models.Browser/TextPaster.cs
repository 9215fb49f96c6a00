/*
 * Pastes transformed text into the window the request came from. Public PasteAsync post-processes
 * the text, and the private overload writes it to the clipboard, brings the target window to the
 * foreground and sends a paste keystroke. It then sends a copy keystroke and rereads the clipboard
 * to check that the paste landed. WriteToClipboardAsync runs the same post-processing but stops
 * after writing the clipboard.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using DeepL.Models.Oidc.Api;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Native;

namespace DeepL.Models.Browser;

/// <summary>
/// Provides paste functionality for text. This is achieved by inserting the text into the clipboard and simulating the paste key into the specified window.
/// </summary>
internal class TextPaster : ITextPaster
{
    private readonly IClipboardWriter clipboardWriter;
    private readonly ITextPostProcessor textPostProcessor;
    private readonly INativeMethods nativeMethods;
    private readonly IClipboardReader clipboardReader;
    private readonly ILogger logger;
    /// <summary>
    /// Wait after each simulated keystroke so the target app can act on it before the next step;
    /// with two waits, one check takes at least 400 ms.
    /// </summary>
    private readonly static TimeSpan pasteCheckDelay = TimeSpan.FromMilliseconds(200);
    private readonly static int cannotOpenClipboard = unchecked((int)0x800401D0); // CLIPBRD_E_CANT_OPEN

    public TextPaster(
        IClipboardWriter clipboardWriter,
        IClipboardReader clipboardReader,
        INativeMethods nativeMethods,
        ITextPostProcessor textPostProcessor,
        ILogger logger)
    {
        this.clipboardWriter = clipboardWriter;
        this.nativeMethods = nativeMethods;
        this.textPostProcessor = textPostProcessor;
        this.clipboardReader = clipboardReader;
        this.logger = logger;
    }

    private async Task<bool> PasteAsync(string text, nint targetWindowHandle)
    {
        bool result = !string.IsNullOrEmpty(text);
        if (result)
        {
            result = await clipboardWriter.WriteTextToClipboardAsync(text);
        }

        // Short-circuits, so no keystrokes are sent unless the text was non-empty, the clipboard
        // write succeeded and the target window came to the foreground.
        return result && nativeMethods.SetForegroundWindow(targetWindowHandle) && await PasteAndCheckAsync(text);
    }

    private async Task<bool> PasteAndCheckAsync(string text)
    {
        try
        {
            nativeMethods.SendPasteKey();

            await Task.Delay(pasteCheckDelay);

            // Releases any held modifier keys so the copy keystroke is not sent combined with
            // extra modifiers.
            nativeMethods.DeactivateModifierKeys();

            nativeMethods.SendCopyKey();

            await Task.Delay(pasteCheckDelay);

            string resultText = (await clipboardReader.GetTextFromClipboardAsync(logErrorInSentry: false)).Text;

            // An empty clipboard read counts as success; only a non-empty text that differs from
            // the pasted one returns false.
            return string.IsNullOrEmpty(resultText) || resultText.Equals(text);
        }
        catch (COMException e) when (e.HResult == cannotOpenClipboard)
        {
            logger.Warning("Could not write to clipboard: {Exception}", e);
            return false;
        }
        catch (Exception e)
        {
            logger.Error("Could not paste and check: {Exception}", e);
            return false;
        }
    }

    public async Task<bool> PasteAsync(TransformedTextInfo transformedTextInfo,
        ITextTransformationRequest transformationRequest, UserProduct usedProduct)
    {
        // The null-conditional lets a null request fall back to an empty process name here and a
        // zero window handle below.
        string sourceProcessName = transformationRequest?.ProcessInfo.ProcessName ?? string.Empty;
        // Empty transformed text returns false without post-processing or touching the clipboard.
        bool result = !string.IsNullOrEmpty(transformedTextInfo.Text);
        if (result)
        {
            result = await PasteAsync(textPostProcessor.ProcessText(transformedTextInfo, sourceProcessName, usedProduct),
                transformationRequest?.ActiveWindowHandle ?? nint.Zero);
        }

        return result;
    }

    public async Task WriteToClipboardAsync(TransformedTextInfo transformedTextInfo,
        ITextTransformationRequest transformationRequest, UserProduct usedProduct)
    {
        // Empty text is skipped silently, and the writer's boolean result is discarded.
        if (!string.IsNullOrEmpty(transformedTextInfo.Text))
        {
            string sourceProcessName = transformationRequest?.ProcessInfo.ProcessName ?? string.Empty;
            string transformedTextForClipboard =
                textPostProcessor.ProcessText(transformedTextInfo, sourceProcessName, usedProduct);
            await clipboardWriter.WriteTextToClipboardAsync(transformedTextForClipboard);
        }
    }
}
