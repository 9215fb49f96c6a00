/*
 * Gives dialogs and the features modal typed access to one-time flags, states and visited page
 * identifiers stored in Options. Getters read repository.Entity directly. Each setter and each
 * mutating method goes through Set, which changes the entity and then saves the whole file, so
 * every change is written right away. The visited identifiers form a list kept free of duplicates
 * by the add method.
 */
using DeepL.Models.OptionsHandling;
using DeepL.Persistence.Option.Entities;
using DeepL.Utilities.DI;
using DeepL.ViewModels.Settings;

namespace DeepL.Persistence.Option.Handling;

internal sealed class DialogConfigurationConfigurationHandling(IRepository<Options> repository)
    : IDialogConfigurationHandling, IFeaturesModalPageConfigurationHandling, ITransient
{
    public bool IsManualFirstStart
    {
        get => repository.Entity.IsManualFirstStart;
        // Each setter passes its assignment to Set, which applies it and saves; assigning the
        // value already stored still writes the file.
        set => Set(options => options.IsManualFirstStart = value);
    }

    public bool HasOnboardingScreenBeenShownAtStart
    {
        get => repository.Entity.HasOnboardingScreenBeenShownAtStart;
        set => Set(options => options.HasOnboardingScreenBeenShownAtStart = value);
    }

    public bool HasDesktopSurveyBaloonBeenShown
    {
        get => repository.Entity.HasDesktopSurveyBaloonBeenShown;
        set => Set(options => options.HasDesktopSurveyBaloonBeenShown = value);
    }

    public bool HasTranslationHistoryPrivacyHintBeenShown
    {
        get => repository.Entity.HasTranslationHistoryPrivacyHintBeenShown;
        set => Set(options => options.HasTranslationHistoryPrivacyHintBeenShown = value);
    }

    public bool HasQuickTranslateNudgeBeenShown
    {
        get => repository.Entity.HasQuickTranslateNudgeBeenShown;
        set => Set(options => options.HasQuickTranslateNudgeBeenShown = value);
    }

    public bool HasQuickWriteNudgeBeenShown
    {
        get => repository.Entity.HasQuickWriteNudgeBeenShown;
        set => Set(options => options.HasQuickWriteNudgeBeenShown = value);
    }

    public bool HasImageTranslationNudgeBeenShown
    {
        get => repository.Entity.HasImageTranslationNudgeBeenShown;
        set => Set(options => options.HasImageTranslationNudgeBeenShown = value);
    }

    public bool HasAssistantNudgeBeenShown
    {
        get => repository.Entity.HasAssistantNudgeBeenShown;
        set => Set(options => options.HasAssistantNudgeBeenShown = value);
    }

    /// <summary>
    /// Holds the enum's zero value until a state is stored.
    /// </summary>
    public LoginWallState WalledState
    {
        get => repository.Entity.WalledState;
        set => Set(options => options.WalledState = value);
    }

    /// <summary>
    /// Zero until a page index is stored.
    /// </summary>
    public int LastPreferencesPageIndex
    {
        get => repository.Entity.LastPreferencesPageIndex;
        set => Set(options => options.LastPreferencesPageIndex = value);
    }

    /// <summary>
    /// MinValue from Options means no close time has been stored yet; any stored time compares
    /// later.
    /// </summary>
    public DateTimeOffset TextTranslatorTabPromotionBannerCloseTimestamp
    {
        get => repository.Entity.TextTranslatorTabPromotionBannerCloseTimestamp;
        set => Set(options => options.TextTranslatorTabPromotionBannerCloseTimestamp = value);
    }

    public DateTimeOffset WriteTabPromotionBannerCloseTimestamp
    {
        get => repository.Entity.WriteTabPromotionBannerCloseTimestamp;
        set => Set(options => options.WriteTabPromotionBannerCloseTimestamp = value);
    }

    public DateTimeOffset ImageTranslatorTabPromotionBannerCloseTimestamp
    {
        get => repository.Entity.ImageTranslatorTabPromotionBannerCloseTimestamp;
        set => Set(options => options.ImageTranslatorTabPromotionBannerCloseTimestamp = value);
    }

    public DateTimeOffset DocumentTranslationTabPromotionBannerCloseTimestamp
    {
        get => repository.Entity.DocumentTranslationTabPromotionBannerCloseTimestamp;
        set => Set(options => options.DocumentTranslationTabPromotionBannerCloseTimestamp = value);
    }

    public FeatureIntroductionState FeatureIntroductionState
    {
        get => repository.Entity.FeatureIntroductionState;
        set => Set(options => options.FeatureIntroductionState = value);
    }

    /// <summary>
    /// A linear search of the list; with identifiers [1, 4], checking 4 gives true and 2 gives
    /// false.
    /// </summary>
    public bool IsFeaturesModalPageIdentifierVisited(int identifier) =>
        repository.Entity.VisitedFeaturesModalPageIdentifiers.Contains(identifier);

    public void AddVisitedFeaturesModalPageIdentifer(int identifier)
    {
        // Checked first so each identifier is kept once; adding 4 to [1, 4] leaves the list and
        // the file untouched.
        if (!IsFeaturesModalPageIdentifierVisited(identifier))
        {
            Set(options => options.VisitedFeaturesModalPageIdentifiers.Add(identifier));
        }
    }

    /// <summary>
    /// List.Remove drops the first match only, and Set saves in every case; removing 7 from [1, 4]
    /// rewrites [1, 4].
    /// </summary>
    public void RemoveVisitedFeaturesModalPageIdentifier(int identifier) =>
        Set(options => options.VisitedFeaturesModalPageIdentifiers.Remove(identifier));

    /// <summary>
    /// Empties the list and saves, so every features-modal page counts as unvisited again.
    /// </summary>
    public void ClearVisitedFeaturesModelPageIdentifiers() =>
        Set(options => options.VisitedFeaturesModalPageIdentifiers.Clear());

    /// <summary>
    /// Changes the entity before Save so the written file includes the change; in the reverse order
    /// the old value would be written.
    /// </summary>
    private void Set(Action<Options> set)
    {
        set(repository.Entity);
        repository.Save();
    }
}
