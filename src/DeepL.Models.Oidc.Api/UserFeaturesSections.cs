using DeepL.Models.Routing;
using System;
using System.Linq;
using System.Reactive.Linq;

namespace DeepL.Models.Oidc.Api;

/// <summary>
/// Favorites limits.
/// </summary>
public record UserFeaturesFavoritesLimits
{
    /// <summary>
    /// Maximum length of the title in characters.
    /// </summary>
    public int MaxTitleLength { get; init; }

    /// <summary>
    /// Maximum length of the content in characters.
    /// </summary>
    public int MaxContentLength { get; init; }

    /// <summary>
    /// Maximum number of revisions per favorite.
    /// </summary>
    public int MaxRevisionCount { get; init; }

    /// <summary>
    /// Maximum number of translations per user.
    /// </summary>
    public int MaxTranslationsCount { get; init; }

    /// <summary>
    /// Maximum number of translations per page when listing translations with revisions.
    /// </summary>
    public int MaxPageSizeForListTranslationsWithRevisions { get; init; }

    /// <summary>
    /// Maximum number of translations per page when listing translations without revisions.
    /// </summary>
    public int MaxPageSizeForListTranslationsWithoutRevisions { get; init; }

    /// <summary>
    /// Maximum number of revisions per page when listing revisions.
    /// </summary>
    public int MaxPageSizeForRevisions { get; init; }
}

/// <summary>
/// Translation history.
/// </summary>
public record UserFeaturesTranslationHistory
{
    /// <summary>
    /// Maximum duration of a translation history entry.
    /// </summary>
    public TimeSpan MaxEntryDuration { get; init; }

    /// <summary>
    /// Translation history access right.
    /// </summary>
    public UserFeaturesAccessRight TranslationHistoryAccess { get; init; }
}

/// <summary>
/// Quick translate features.
/// </summary>
public record UserFeaturesQuickTranslate
{
    /// <summary>
    /// Maximum number of characters per request.
    /// </summary>
    public int MaxCharactersPerRequest { get; init; }
}

/// <summary>
/// Virality features.
/// </summary>
public record UserFeaturesVirality
{
    /// <summary>
    /// Whether to add a footer to the translated text that commercially visible text from the user is translated with
    /// DeepL.
    /// </summary>
    public bool AddFooterToTranslatedText { get; init; }
}

/// <summary>
/// API features.
/// </summary>
public record UserFeaturesApi
{
    /// <summary>
    /// Whether the user can manage API keys.
    /// </summary>
    public bool CanManageApiKeys { get; init; }

    /// <summary>
    /// Service level for the user's API key.
    /// </summary>
    public UserFeaturesServiceLevel ServiceLevel { get; init; }

    /// <summary>
    /// Service level for cat tools.
    /// </summary>
    public UserFeaturesServiceLevel CatToolsServiceLevel { get; init; }

    /// <summary>
    /// Maximum number of API keys.
    /// </summary>
    public int MaxApiKeyCount { get; init; }
}

/// <summary>
/// Integration features.
/// </summary>
public record UserFeaturesIntegrations
{
    /// <summary>
    /// Whether the user can use the Microsoft Word add-in.
    /// </summary>
    public bool CanUseMsWordAddin { get; init; }

    /// <summary>
    /// Maximum number of characters per request for the Microsoft Word add-in.
    /// </summary>
    public int MsWordAddinMaxCharacterCountPerRequest { get; init; }

    /// <summary>
    /// Whether the user can use the browser extension.
    /// </summary>
    public bool CanUseBrowerExtension { get; init; }

    /// <summary>
    /// Whether the user can use the browser extension to translate full pages.
    /// </summary>
    public bool CanUseBrowserExtensionFullPageTranslation { get; init; }

    /// <summary>
    /// Browser extension customizations that are active.
    /// </summary>
    public string[] BrowserExtensionCustomizations { get; init; } = [];
}

/// <summary>
/// Account features.
/// </summary>
public record UserFeaturesAccount
{
    /// <summary>
    /// Whether the user can delete their own account.
    /// </summary>
    public bool CanSelfDelete { get; init; }
}

/// <summary>
/// Usage information for features of the DeepL Write iOS, Mac, & iPad apps.
/// </summary>
public record UserFeaturesWrite : IUserFeaturesProduct
{
    /// <summary>
    /// Service level for the user.
    /// </summary>
    public UserFeaturesServiceLevel ServiceLevel { get; init; }

    /// <summary>
    /// Maximum character count per request that DeepL Write can process.
    /// </summary>
    public int MaxCharactersCountPerRequest { get; init; }

    /// <summary>
    /// Whether the user can access writing styles.
    /// </summary>
    public bool CanAccessWritingStyles { get; init; }

    /// <inheritdoc/>
    public UserProduct ProductId => UserProduct.Write;
}
