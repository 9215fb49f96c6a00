/*
 * Provides the shared base for the feature tour pages. Each page supplies a title and an
 * identifier. From these the base derives UI automation ids out of the concrete class name, and it
 * stores the page's read flag in the features-modal configuration, keyed by the identifier cast to
 * int. IsSelected is plain view state, while IsRead reads and writes configuration, so the read
 * state outlives the view model. OnItemClick, OnShow and OnHide are empty hooks for subclasses,
 * and the assembly marker below carries the registration attribute for page view model types.
 */
using System.Diagnostics.CodeAnalysis;
using DeepL.Models.OptionsHandling;
using DeepL.Utilities.DI;
using DeepL.ViewModels.FeaturesModal.Display;
using DeepL.ViewModels.Helper;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.FeaturesModal;

/// <summary>
/// Asks for every IFeaturesModalPageViewModel implementation to be registered with a scoped
/// lifetime, keyed by both implementation and service type.
/// </summary>
[RegisterAllTypes<IFeaturesModalPageViewModel>(
    Lifetime = Lifetime.Scoped,
    Keys = [KeyFilter.Implemented, KeyFilter.Service],
    RegistrationTypes = RegistrationType.Auto)]
[SuppressMessage(
    "Roslynator",
    "RCS1102:Make class static",
    Justification = "Roslynator recommends this, but rule conflicts with build-time source generation")]
[SuppressMessage(
    "SonarLint",
    "S1118:Utility classes should not have public constructors",
    Justification = "Sonarlint recommends this, but rule conflicts with build-time source generation")]
[ExcludeFromCodeCoverage]
internal class AssemblyInfo;

internal abstract class AbstractFeaturesModalPageViewModel : ViewModelBase, IFeaturesModalPageViewModel
{
    private bool isSelected;

    public abstract string Title { get; }

    public abstract FeaturesModalPageIdentifier Identifier { get; }

    public virtual bool IsVisible => true;

    public virtual bool IsProBadge => false;

    private const string automationIdPrefix = "FeaturesModalWindow";

    private const string titleButtonautomationIdSuffix = "PageButton";

    private const string readIconAutomationIdSuffix = "UnreadIcon";


    public virtual string TitleButtonAutomationId => DetermineTitleButtonAutomationId();

    public virtual string UnreadIconAutomationId => DetermineReadIconAutomationId();

    public virtual string PageContentAutomationId => DeterminePageContentAutomationId();

    public bool IsSelected
    {
        get => isSelected;
        set => SetAndRaisePropertyChanged(ref isSelected, value);
    }

    /// <summary>
    /// There is no backing field: the getter asks configuration on every read, and the setter
    /// writes only when the stored value differs, so PropertyChanged fires only on a real change.
    /// </summary>
    public bool IsRead
    {
        get => FeaturesModalPageConfigurationConfiguration.IsFeaturesModalPageIdentifierVisited((int)Identifier);
        set
        {
            if (FeaturesModalPageConfigurationConfiguration.IsFeaturesModalPageIdentifierVisited((int)Identifier) !=
                value)
            {
                if (value)
                {
                    FeaturesModalPageConfigurationConfiguration.AddVisitedFeaturesModalPageIdentifer((int)Identifier);
                }
                else
                {
                    FeaturesModalPageConfigurationConfiguration.RemoveVisitedFeaturesModalPageIdentifier(
                        (int)Identifier);
                }

                RaisePropertyChanged(nameof(IsRead));
            }
        }
    }

    /// <summary>
    /// These are required init-only dependencies through which subclasses read localized titles and
    /// the visited-page store, so both are set before any Title or IsRead access.
    /// </summary>
    public required ICurrentTextsViewModel CurrentTextsViewModel { get; init; }

    public required IFeaturesModalPageConfigurationHandling FeaturesModalPageConfigurationConfiguration { get; init; }

    public virtual void OnItemClick()
    {
    }

    public virtual void OnShow()
    {
    }

    public virtual void OnHide()
    {
    }

    /// <summary>
    /// Worked example: for DocumentTranslationPageViewModel, removing "ViewModel" leaves
    /// DocumentTranslationPage, giving FeaturesModalWindow_DocumentTranslationPage_PageButton.
    /// </summary>
    private string DetermineTitleButtonAutomationId()
    {
        // result is "FeaturesModalWindow_{PagenameWithoutViewModel}_PageButton"
        return $"{automationIdPrefix}_{GetType().Name.Replace("ViewModel", string.Empty).Replace("PageViewModel", string.Empty)}_{titleButtonautomationIdSuffix}";
    }

    private string DetermineReadIconAutomationId()
    {
        // result is "FeaturesModalWindow_{PagenameWithoutViewModel}_UnreadIcon"
        return $"{automationIdPrefix}_{GetType().Name.Replace("ViewModel", string.Empty).Replace("PageViewModel", string.Empty)}_{readIconAutomationIdSuffix}";
    }

    /// <summary>
    /// Only "ViewModel" is stripped here, so DocumentTranslationPageViewModel yields
    /// FeaturesModalWindow_DocumentTranslationPage.
    /// </summary>
    private string DeterminePageContentAutomationId()
    {
        // result is "FeaturesModalWindow_{PagenameWithoutViewModel}"
        return $"{automationIdPrefix}_{GetType().Name.Replace("ViewModel", string.Empty)}";
    }
}
