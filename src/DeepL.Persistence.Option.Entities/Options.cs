/*
 * Serves as the single entity behind IRepository<Options>. The handling classes read properties
 * from repository.Entity and call Save after each change, so the whole object is written at once.
 * Properties without an initializer start at their type's default: false flags, zero index, null
 * strings and null window geometry.
 */
using DeepL.Models.Oidc.Api;
using DeepL.Models.OptionsHandling;
using DeepL.Utilities;
using DeepL.Utilities.Native;
using DeepL.ViewModels.Settings;

namespace DeepL.Persistence.Option.Entities;

// The user's settings file: one property per stored preference, each with its default.
internal sealed class Options
{
    /// <summary>
    /// Nested object saved in the same file; the initializer gives a newly created Options one.
    /// </summary>
    public InstancePreferences InstancePreferences { get; set; } = new();

    /// <summary>
    /// ShowDialog is the closing behavior a new settings file starts with.
    /// </summary>
    public ClosingBehavior ClosingBehavior { get; set; } = ClosingBehavior.ShowDialog;

    // The default translate shortcut (Ctrl + C + C)
    public bool IsShortcutEnabled { get; set; } = true;
    /// <summary>
    /// Off by default; the three keys below hold the default shortcuts until they are changed.
    /// </summary>
    public bool IsCustomTranslateTextKeyEnabled { get; set; }
    public bool IsScreenCaptureEnabled { get; set; } = true;
    public bool IsRewriteTextEnabled { get; set; } = true;
    public ShortcutKey TranslateTextCustomKey { get; set; } = ShortcutKey.DefaultCustomTextShortcutKey;
    public ShortcutKey ScreenCaptureKey { get; set; } = ShortcutKey.DefaultScreenCaptureShortcutKey;
    public ShortcutKey RewriteTextKey { get; set; } = ShortcutKey.DefaultRewriteTextShortcutKey;

    public List<ProcessInfo> ProcessBlacklist { get; set; } = [];

    /// <summary>
    /// These one-time flags start false and are changed through
    /// DialogConfigurationConfigurationHandling, which saves after each change.
    /// </summary>
    public bool IsManualFirstStart { get; set; }
    public bool HasOnboardingScreenBeenShownAtStart { get; set; }
    public bool HasDesktopSurveyBaloonBeenShown { get; set; }
    public bool HasTranslationHistoryPrivacyHintBeenShown { get; set; }
    public bool HasQuickTranslateNudgeBeenShown { get; set; }
    public bool HasQuickWriteNudgeBeenShown { get; set; }
    public bool HasImageTranslationNudgeBeenShown { get; set; }
    public bool HasAssistantNudgeBeenShown { get; set; }
    public LoginWallState WalledState { get; set; }
    public int LastPreferencesPageIndex { get; set; }
    /// <summary>
    /// MinValue is the value before any close time is stored; the same holds for the three
    /// timestamps below.
    /// </summary>
    public DateTimeOffset TextTranslatorTabPromotionBannerCloseTimestamp { get; set; } = DateTimeOffset.MinValue;
    public DateTimeOffset WriteTabPromotionBannerCloseTimestamp { get; set; } = DateTimeOffset.MinValue;
    public DateTimeOffset ImageTranslatorTabPromotionBannerCloseTimestamp { get; set; } = DateTimeOffset.MinValue;
    public DateTimeOffset DocumentTranslationTabPromotionBannerCloseTimestamp { get; set; } = DateTimeOffset.MinValue;
    public FeatureIntroductionState FeatureIntroductionState { get; set; }
    /// <summary>
    /// DialogConfigurationConfigurationHandling adds each identifier at most once.
    /// </summary>
    public List<int> VisitedFeaturesModalPageIdentifiers { get; set; } = [];

    // The sign-in of the last run (JSON, protected by the OS for the current user)
    public string? ProtectedRefreshToken { get; set; }
    public string? ProtectedAccessToken { get; set; }
    public string? ProtectedUser { get; set; }
    public ProCountryState ProCountryState { get; set; }

    public bool HasInactiveSubscriptionWindowBeenShown { get; set; }
    /// <summary>
    /// Guid.Empty until an id is stored; AccountPreferencesHandling only reads it.
    /// </summary>
    public Guid ActiveGlossaryId { get; set; }

    public double? WindowLeft { get; set; }
    public double? WindowTop { get; set; }
    public double? WindowWidth { get; set; }
    public double? WindowHeight { get; set; }
    /// <summary>
    /// Normal, the enum's first member, is the state before any state is stored.
    /// </summary>
    public MainWindowState LastWindowState { get; set; }

    public string? InstallVoiceAtStartup { get; set; }

    // The update the program was restarted for
    public string? UpdatedFromVersion { get; set; }
    public string? UpdatedToVersion { get; set; }

    /// <summary>
    /// Read and written through CefConfigurationHandling; null before one is recorded.
    /// </summary>
    public string? LastStartedCefVersion { get; set; }

    /// <summary>
    /// Null until a style is stored through ContextualPopupPreferencesHandling.
    /// </summary>
    public string? LastUsedQuickWriteStyle { get; set; }

    // The settings each web app keeps through its bridge
    public Dictionary<string, string> TextTranslatorConfiguration { get; set; } = [];
    public Dictionary<string, string> WriteConfiguration { get; set; } = [];
    /// <summary>
    /// BrowserConfigurationHandling reaches one of these dictionaries through the delegate it is
    /// given.
    /// </summary>
    public Dictionary<string, string> DocTransConfiguration { get; set; } = [];
}
