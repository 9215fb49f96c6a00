/*
 * Chooses which main window tab to show from the current user's product access. FirstTab is
 * recomputed on each read and prefers Translator, then Write, then DocTrans, returning None when
 * no product is accessible. UpdateSelectedTab keeps the current tab while its product stays
 * accessible and otherwise returns FirstTab. History and ImageTranslator both depend on text
 * translation access.
 */
using DeepL.Models.Oidc.Api;

namespace DeepL.ViewModels.MainWindow;

internal sealed class MainWindowTabSelector : IMainWindowTabSelector
{
    private readonly ICurrentUserFeatures currentUserFeatures;

    public MainWindowTab FirstTab => DetermineFirstTab();

    public MainWindowTabSelector(ICurrentUserFeatures currentUserFeatures)
    {
        this.currentUserFeatures = currentUserFeatures;
    }

    /// <summary>
    /// Reads the features anew each time, so the result follows the latest user features. For
    /// example, access to Write and DocumentTranslation only gives Write.
    /// </summary>
    private MainWindowTab DetermineFirstTab()
    {
        var userFeatures = currentUserFeatures.UserFeatures;
        if (userFeatures.CanAccessProduct(UserProduct.TextTranslation))
        {
            return MainWindowTab.Translator;
        }
        if (userFeatures.CanAccessProduct(UserProduct.Write))
        {
            return MainWindowTab.Write;
        }
        if (userFeatures.CanAccessProduct(UserProduct.DocumentTranslation))
        {
            return MainWindowTab.DocTrans;
        }
        return MainWindowTab.None;
    }

    public MainWindowTab UpdateSelectedTab(MainWindowTab currentTab)
    {
        // None and any unlisted tab resolve to FirstTab. This lets a user who gains access move
        // off the None tab.
        return currentTab switch
        {
            MainWindowTab.History             => DetermineSelectedTabByUserProduct(UserProduct.TextTranslation, MainWindowTab.History),
            MainWindowTab.ImageTranslator     => DetermineSelectedTabByUserProduct(UserProduct.TextTranslation, MainWindowTab.ImageTranslator),
            MainWindowTab.Translator          => DetermineSelectedTabByUserProduct(UserProduct.TextTranslation, MainWindowTab.Translator),
            MainWindowTab.Write               => DetermineSelectedTabByUserProduct(UserProduct.Write, MainWindowTab.Write),
            MainWindowTab.DocTrans            => DetermineSelectedTabByUserProduct(UserProduct.DocumentTranslation, MainWindowTab.DocTrans),
            _                                 => FirstTab
        };
    }

    // Returns precedence tab if user has claim, otherwise falls back to first available tab.
    private MainWindowTab DetermineSelectedTabByUserProduct(UserProduct userProduct, MainWindowTab preferredTab)
    {
        if (!currentUserFeatures.UserFeatures.CanAccessProduct(userProduct))
        {
            return FirstTab;
        }
        return preferredTab;
    }
}
