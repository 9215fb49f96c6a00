/*
 * A read-write store of what the user has already been shown: yes/no flags per nudge and hint, the
 * login wall state, the last preferences page index, the close times of the tab promotion banners
 * and the feature introduction state. Nothing here raises change notifications, so consumers read
 * the current values when they need them.
 */
using DeepL.ViewModels.Settings;

namespace DeepL.Models.OptionsHandling;

// Which one-time dialogs, nudges and banners the user has already seen.
public interface IDialogConfigurationHandling
{
    bool IsManualFirstStart { get; set; }
    bool HasOnboardingScreenBeenShownAtStart { get; set; }
    bool HasDesktopSurveyBaloonBeenShown { get; set; }
    bool HasTranslationHistoryPrivacyHintBeenShown { get; set; }
    bool HasQuickTranslateNudgeBeenShown { get; set; }
    bool HasQuickWriteNudgeBeenShown { get; set; }
    bool HasImageTranslationNudgeBeenShown { get; set; }
    bool HasAssistantNudgeBeenShown { get; set; }
    LoginWallState WalledState { get; set; }
    int LastPreferencesPageIndex { get; set; }
    DateTimeOffset TextTranslatorTabPromotionBannerCloseTimestamp { get; set; }
    DateTimeOffset WriteTabPromotionBannerCloseTimestamp { get; set; }
    DateTimeOffset ImageTranslatorTabPromotionBannerCloseTimestamp { get; set; }
    DateTimeOffset DocumentTranslationTabPromotionBannerCloseTimestamp { get; set; }
    FeatureIntroductionState FeatureIntroductionState { get; set; }
}
