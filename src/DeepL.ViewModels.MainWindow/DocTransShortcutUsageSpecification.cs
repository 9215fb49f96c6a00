/*
 * Allows the document-translation shortcut only when the current user's features grant access to
 * the DocumentTranslation product, and logs a refusal otherwise.
 */
using DeepL.Models.Oidc.Api;
using DeepL.Utilities.DI;
using DeepL.Utilities.Logging;

namespace DeepL.ViewModels.MainWindow;

internal sealed class DocTransShortcutUsageSpecification : IDocTransShortcutUsageSpecification, IContainerInstance
{
    public DocTransShortcutUsageSpecification(ICurrentUserFeatures currentUserFeatures, ILogger logger)
    {
        this.currentUserFeatures = currentUserFeatures;
        this.logger = logger;
    }

    /// <summary>
    /// The features are read on every call, so a change in the user's access applies to the next
    /// request without any caching.
    /// </summary>
    public bool IsAllowed()
    {
        if (!currentUserFeatures.UserFeatures.CanAccessProduct(UserProduct.DocumentTranslation))
        {
            logger.Info("Aborting document translation request for admin deactivated Document Translation feature");
            return false;
        }

        return true;
    }

    private readonly ICurrentUserFeatures currentUserFeatures;
    private readonly ILogger logger;
}
