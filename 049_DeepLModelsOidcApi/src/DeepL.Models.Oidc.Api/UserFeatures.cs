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
    public required int MaxTitleLength { get; init; }

    /// <summary>
    /// Maximum length of the content in characters.
    /// </summary>
    public required int MaxContentLength { get; init; }

    /// <summary>
    /// Maximum number of revisions per favorite.
    /// </summary>
    public required int MaxRevisionCount { get; init; }

    /// <summary>
    /// Maximum number of translations per user.
    /// </summary>
    public required int MaxTranslationsCount { get; init; }

    /// <summary>
    /// Maximum number of translations per page when listing translations with revisions.
    /// </summary>
    public required int MaxPageSizeForListTranslationsWithRevisions { get; init; }

    /// <summary>
    /// Maximum number of translations per page when listing translations without revisions.
    /// </summary>
    public required int MaxPageSizeForListTranslationsWithoutRevisions { get; init; }

    /// <summary>
    /// Maximum number of revisions per page when listing revisions.
    /// </summary>
    public required int MaxPageSizeForRevisions { get; init; }
}

/// <summary>
/// Translation history.
/// </summary>
public record UserFeaturesTranslationHistory
{
    /// <summary>
    /// Maximum duration of a translation history entry.
    /// </summary>
    public required TimeSpan MaxEntryDuration { get; init; }

    /// <summary>
    /// Translation history access right.
    /// </summary>
    public required UserFeaturesAccessRight TranslationHistoryAccess { get; init; }
}

/// <summary>
/// Quick translate features.
/// </summary>
public record UserFeaturesQuickTranslate
{
    /// <summary>
    /// Maximum number of characters per request.
    /// </summary>
    public required int MaxCharactersPerRequest { get; init; }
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
    public required bool AddFooterToTranslatedText { get; init; }
}

/// <summary>
/// API features.
/// </summary>
public record UserFeaturesApi
{
    /// <summary>
    /// Whether the user can manage API keys.
    /// </summary>
    public required bool CanManageApiKeys { get; init; }

    /// <summary>
    /// Service level for the user's API key.
    /// </summary>
    public required UserFeaturesServiceLevel ServiceLevel { get; init; }

    /// <summary>
    /// Service level for cat tools.
    /// </summary>
    public required UserFeaturesServiceLevel CatToolsServiceLevel { get; init; }

    /// <summary>
    /// Maximum number of API keys.
    /// </summary>
    public required int MaxApiKeyCount { get; init; }
}

/// <summary>
/// Integration features.
/// </summary>
public record UserFeaturesIntegrations
{
    /// <summary>
    /// Whether the user can use the Microsoft Word add-in.
    /// </summary>
    public required bool CanUseMsWordAddin { get; init; }

    /// <summary>
    /// Maximum number of characters per request for the Microsoft Word add-in.
    /// </summary>
    public required int MsWordAddinMaxCharacterCountPerRequest { get; init; }

    /// <summary>
    /// Whether the user can use the browser extension.
    /// </summary>
    public required bool CanUseBrowerExtension { get; init; }

    /// <summary>
    /// Whether the user can use the browser extension to translate full pages.
    /// </summary>
    public required bool CanUseBrowserExtensionFullPageTranslation { get; init; }

    /// <summary>
    /// Browser extension customizations that are active.
    /// </summary>
    public required string[] BrowserExtensionCustomizations { get; init; } = [];
}

/// <summary>
/// Account features.
/// </summary>
public record UserFeaturesAccount
{
    /// <summary>
    /// Whether the user can delete their own account.
    /// </summary>
    public required bool CanSelfDelete { get; init; }
}

/// <summary>
/// Usage information for features of the DeepL Write iOS, Mac, & iPad apps.
/// </summary>
public record UserFeaturesWrite : IUserFeaturesProduct
{
    /// <summary>
    /// Service level for the user.
    /// </summary>
    public required UserFeaturesServiceLevel ServiceLevel { get; init; }

    /// <summary>
    /// Maximum character count per request that DeepL Write can process.
    /// </summary>
    public required int MaxCharactersCountPerRequest { get; init; }

    /// <summary>
    /// Whether the user can access writing styles.
    /// </summary>
    public required bool CanAccessWritingStyles { get; init; }

    /// <inheritdoc/>
    public UserProduct ProductId => UserProduct.Write;
}
