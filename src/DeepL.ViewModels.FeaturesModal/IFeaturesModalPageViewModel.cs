/*
 * Defines what each features-modal page exposes: a localized title, automation ids, visibility, an
 * identifier and a pro badge. It also provides settable selection and read state, and click, show
 * and hide hooks. It raises property changes and is marked as a container instance.
 */
using System.ComponentModel;
using DeepL.ViewModels.FeaturesModal.Display;
using DeepL.Utilities.DI;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.FeaturesModal;

public interface IFeaturesModalPageViewModel : INotifyPropertyChanged, IContainerInstance
{
	ICurrentTextsViewModel CurrentTextsViewModel { get; }
	
	string Title { get; }
	string TitleButtonAutomationId { get; }
	string UnreadIconAutomationId { get; }
	string PageContentAutomationId { get; }
	bool IsVisible { get; }
	FeaturesModalPageIdentifier Identifier { get; }
	bool IsProBadge { get; }

	bool IsSelected { get; set; }
	bool IsRead { get; set; }
    
	void OnItemClick();
	void OnShow();
	void OnHide();
}
