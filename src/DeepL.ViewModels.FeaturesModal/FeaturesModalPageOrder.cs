/*
 * Gives each tour page identifier its display position from a fixed list, which
 * FeaturesModalViewModel uses to sort its pages.
 */
using DeepL.ViewModels.FeaturesModal.Display;

namespace DeepL.ViewModels.FeaturesModal;

internal sealed class FeaturesModalPageOrder : IFeaturesModalPageOrder
{
    private static readonly IList<FeaturesModalPageIdentifier> pageOrder
        = [
            FeaturesModalPageIdentifier.WebPage,
            FeaturesModalPageIdentifier.DesktopPage,
            FeaturesModalPageIdentifier.VoicePage,

            FeaturesModalPageIdentifier.DictionaryAndAlternativesPage,
            FeaturesModalPageIdentifier.DocumentPage,

            FeaturesModalPageIdentifier.SpellCheckPage,
            FeaturesModalPageIdentifier.AutomaticLanguageDetectionPage,
            FeaturesModalPageIdentifier.FormalityPage,
            FeaturesModalPageIdentifier.ReplacePage
        ];

    /// <summary>
    /// IList.IndexOf returns -1 for identifiers not in the list, such as Empty, so those sort
    /// before every listed page.
    /// </summary>
    public int DetermineIndexOfFeaturesModalPage(FeaturesModalPageIdentifier identifier) =>
        pageOrder.IndexOf(identifier);
}
