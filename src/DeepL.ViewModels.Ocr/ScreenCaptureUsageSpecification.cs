/*
 * Decides whether a screen capture may start. It is refused, with a log line, when the current
 * user's features deny access to the text translator product, and allowed otherwise.
 */
using DeepL.Models.Oidc.Api;
using DeepL.Utilities.Logging;

namespace DeepL.ViewModels.Ocr;

public interface IScreenCaptureUsageSpecification
{
    bool IsAllowed();
}

// A screen capture is translated in the text translator: allowed while the user can use that.
internal sealed class ScreenCaptureUsageSpecification : IScreenCaptureUsageSpecification
{
    private readonly ICurrentUserFeatures currentUserFeatures;
    private readonly ILogger logger;

    public ScreenCaptureUsageSpecification(ICurrentUserFeatures currentUserFeatures, ILogger logger)
    {
        this.currentUserFeatures = currentUserFeatures;
        this.logger = logger;
    }

    public bool IsAllowed()
    {
        // The features are read again on every call rather than cached in this class.
        if (!currentUserFeatures.UserFeatures.CanAccessProduct(UserProduct.TextTranslator))
        {
            logger.Info("Aborting screen capture for admin deactivated Text Translator feature");
            return false;
        }

        return true;
    }
}
