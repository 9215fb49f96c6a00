/*
 * Wraps another ITextPaster to log each call and contain its exceptions. Paste failures are logged
 * as warnings for COM exceptions and as errors otherwise, then returned as false. Clipboard-write
 * failures are logged as warnings and swallowed, so neither method lets an exception reach the
 * caller.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using DeepL.Models.Oidc.Api;
using DeepL.Utilities.DI;
using DeepL.Utilities.Logging;

namespace DeepL.Models.Browser;

public class TextPasterLoggingDecorator : ITextPaster, IDecorator<ITextPaster>
{
    private readonly ILogger logger;
    private readonly ITextPaster innerHandler;

    public TextPasterLoggingDecorator(ITextPaster innerHandler, ILogger logger)
    {
        this.logger = logger;
        this.innerHandler = innerHandler;
    }

    public async Task<bool> PasteAsync(TransformedTextInfo transformedTextInfo,
        ITextTransformationRequest transformationRequest, UserProduct userProduct)
    {
        try
        {
            // Logs only the text length, not its content, plus the source app's display name,
            // which is empty for a null request; if Text is null this throws inside the try, so
            // the method returns false without calling the inner paster.
            logger.Info("{MethodName}: pasting #{TextLength} characters into app {SorceAppName}.",
                nameof(PasteAsync), transformedTextInfo.Text.Length, transformationRequest?.ProcessInfo.DisplayName ?? string.Empty);
            return await innerHandler.PasteAsync(transformedTextInfo, transformationRequest, userProduct);
        }
        catch (COMException e)
        {
            logger.Warning("{Method} failed: {Exception}", nameof(PasteAsync), e);
            return false;
        }
        catch (Exception e)
        {
            logger.Error("{Method} failed: {Exception}", nameof(PasteAsync), e);
            return false;
        }
    }

    public async Task WriteToClipboardAsync(TransformedTextInfo transformedTextInfo,
        ITextTransformationRequest transformationRequest, UserProduct userProduct)
    {
        try
        {
            logger.Info(nameof(WriteToClipboardAsync) + $": handling #{transformedTextInfo.Text.Length} characters.");
            await innerHandler.WriteToClipboardAsync(transformedTextInfo, transformationRequest, userProduct);
        }
        catch (Exception e)
        {
            // Every exception type is logged as a warning here and is not rethrown.
            logger.Warning("{Method} failed: {Exception}", nameof(WriteToClipboardAsync), e);
        }
    }
}
