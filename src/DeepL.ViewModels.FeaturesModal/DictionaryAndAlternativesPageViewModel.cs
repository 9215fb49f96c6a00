/*
 * Describes the dictionary-and-alternatives tour page. It is visible only to users who can access
 * the translator product, builds two description lines whose highlighted fragment is semibold, and
 * publishes a click statistic when its item is selected.
 */
using DeepL.Models.Oidc.Api;
using DeepL.Models.Statistics.Domain;
using DeepL.Utilities.Events;
using DeepL.ViewModels.FeaturesModal.Display;
using DeepL.ViewModels.Helper;

namespace DeepL.ViewModels.FeaturesModal;

internal class DictionaryAndAlternativesPageViewModel : AbstractFeaturesModalPageViewModel,
    IDictionaryAndAlternativesPageViewModel
{
    public override string Title => CurrentTextsViewModel.CurrentTexts.featuresModal_dictionaryAndAlternatives_item;

    public override FeaturesModalPageIdentifier Identifier => FeaturesModalPageIdentifier.DictionaryAndAlternativesPage;

    public override bool IsVisible => CurrentUserFeatures.UserFeatures.CanAccessProduct(UserProduct.Translator);

    /// <summary>
    /// Each access builds a new UiString from whatever CurrentTexts holds at that moment, with the
    /// click fragment as a separate semibold part.
    /// </summary>
    public UiString DescriptionLine1 => new(
        CurrentTextsViewModel.CurrentTexts.featuresModal_dictionaryAndAlternatives_description_line1,
        new UiStringPart(CurrentTextsViewModel.CurrentTexts
            .featuresModal_dictionaryAndAlternatives_description_line1_click)
        {
            FontWeight = UiStringWeight.SemiBold
        });

    public UiString DescriptionLine2 => new(
        CurrentTextsViewModel.CurrentTexts.featuresModal_dictionaryAndAlternatives_description_line2,
        new UiStringPart(CurrentTextsViewModel.CurrentTexts.featuresModal_dictionaryAndAlternatives_description_line2_select)
        {
            FontWeight = UiStringWeight.SemiBold
        });

    public required IEventPublisher EventPublisher { get; init; }

    public required ICurrentUserFeatures CurrentUserFeatures { get; init; }

    /// <summary>
    /// Called by the modal's select command after this page became selected; the statistic carries
    /// no opening source and no view kind.
    /// </summary>
    public override void OnItemClick() =>
        EventPublisher.Publish(
            new FeaturesModalStatistic(FeaturesModalStatistic.Action.DictionaryAndAlternativesClicked,
                FeaturesModalStatistic.OpenedFrom.None, ViewOpenedKind.NoView));
}
