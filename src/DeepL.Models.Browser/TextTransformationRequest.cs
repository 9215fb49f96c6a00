/*
 * Defines the request passed to text transformation and an implementation built from a captured
 * ShortcutText. The constructor copies the window handle, process id, plain text and formatted
 * clipboard contents. Process details are resolved lazily on the first read of ProcessInfo and
 * reused afterwards.
 */
using System;
using System.Collections.Generic;
using DeepL.Models.Browser;
using DeepL.Utilities;

namespace DeepL.Models.Browser;

public interface ITextTransformationRequest
{
    public nint ActiveWindowHandle { get; }
    public ProcessInfo ProcessInfo { get; }
    public int SourceProcessId { get; }
    public string TextToTransform { get; }
    public IDictionary<string, object> ClipboardFormattedTexts { get; set; }
}

internal class TextTransformationRequest : ITextTransformationRequest
{
    public nint ActiveWindowHandle { get; }
    public ProcessInfo ProcessInfo => processInfo.Value;
    public int SourceProcessId { get; }
    public string TextToTransform { get; }
    public IDictionary<string, object> ClipboardFormattedTexts { get; set; }
    private readonly Lazy<ProcessInfo> processInfo;



    public TextTransformationRequest(ShortcutText clipboardShortcutText)
    {
        ActiveWindowHandle = clipboardShortcutText.ActiveWindowHandle;
        SourceProcessId = clipboardShortcutText.SourceProcessId;
        TextToTransform = clipboardShortcutText.ClipboardContent.Text;
        ClipboardFormattedTexts = clipboardShortcutText.ClipboardContent.GetAvailableFormattedContent();

        // The lambda reads SourceProcessId when it first runs, which works because that property
        // is assigned earlier in the constructor.
        processInfo = new Lazy<ProcessInfo>(() => new ProcessInfo(SourceProcessId));
    }
}
