/*
 * Gate that TranslatorShortcutObserver checks before each shortcut translation. It allows the
 * request unless the current user's features deny access to the Text Translator product, in which
 * case it logs the refusal.
 */
using DeepL.Models.Oidc.Api;
using DeepL.Utilities.DI;
using DeepL.Utilities.Logging;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.MainWindow;

[RegisterTo(Container.Main)]
[ImplementsInterface<ITranslatorShortcutUsageSpecification>]
public class TranslatorShortcutUsageSpecification : ITranslatorShortcutUsageSpecification
{
    private readonly ICurrentUserFeatures currentUserFeatures;
    private readonly ILogger logger;

    public TranslatorShortcutUsageSpecification(
        ICurrentUserFeatures currentUserFeatures,
        ILogger logger)
    {
        this.currentUserFeatures = currentUserFeatures;
        this.logger = logger;
    }

    /// <summary>
    /// Reads the features at call time, so a change to the user's access applies to the next
    /// shortcut.
    /// </summary>
    public bool IsAllowed()
    {
        if(currentUserFeatures.UserFeatures.CanAccessProduct(UserProduct.TextTranslator) == false)
        {
            logger.Info("Aborting translation request for admin deactivated Text Translator feature");
            return false;
        }

        return true;
    }
}
