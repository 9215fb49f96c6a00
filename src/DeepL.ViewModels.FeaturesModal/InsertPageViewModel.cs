/*
 * Provides the insert page of the features modal, which is visible only to users with
 * full-features access. It has a title and a click-icon text whose embedded part is italic.
 * Clicking its list item publishes an insert statistic.
 */
using DeepL.Models.Oidc.Api;
using DeepL.Models.Statistics.Domain;
using DeepL.Utilities.DI;
using DeepL.Utilities.Events;
using DeepL.ViewModels.FeaturesModal.Display;
using DeepL.ViewModels.Helper;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.FeaturesModal;

[RegisterSingleton<IInsertPageViewModel, ResolveGroups.Stateless>]
internal class InsertPageViewModel : AbstractFeaturesModalPageViewModel, IInsertPageViewModel
{
	public override string Title => CurrentTextsViewModel.CurrentTexts.featuresModal_insert_item;
	public override FeaturesModalPageIdentifier Identifier => FeaturesModalPageIdentifier.Insert;

	/// <summary>
	/// Built anew from the current texts on each read; the single embedded part carries the italic
	/// style.
	/// </summary>
	public UiString ClickIconText => new(
		CurrentTextsViewModel.CurrentTexts.featuresModal_insert_description_line1,
		[
			new UiStringPart(CurrentTextsViewModel.CurrentTexts.featuresModal_insert_description_line1_instantInsert)
			{
				FontStyle = UiStringFontStyle.Italic
			},
		]
	);

	/// <summary>
	/// Evaluated on each read; this class raises no change notification when user features change.
	/// </summary>
	public override bool IsVisible => CurrentUserFeatures.UserFeatures.CanAccessProduct(UserProduct.FullFeatures);

	public required IEventPublisher EventPublisher { get; init; }
	public required ICurrentUserFeatures CurrentUserFeatures { get; init; }

	public override void OnItemClick()
	{
		EventPublisher.Publish(new FeaturesModalStatistic(FeaturesModalStatistic.Action.Insert, FeaturesModalStatistic.OpenedFrom.In_App, ViewOpenedKind.FeaturesModal));
	}
}
