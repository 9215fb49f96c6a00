/*
 * Copies every field of the protobuf response into the UserFeatures model in one object
 * initializer. Message sections that may be absent are first swapped for empty messages, so reads
 * see protobuf defaults instead of null. Those defaults are false, 0, empty lists and maps, and
 * enum value 0. Enum fields are converted by plain numeric cast, and repeated fields and the file
 * size map are copied into new collections. Four single-field sections take their fallback inline
 * instead.
 */
using DeepL.Models.Oidc.Api;
using Pb = DeepL.PB.Account;

namespace DeepL.Rpc.Oidc;

// Maps the account service's GetUserFeatures answer into UserFeatures; the enums share their numbers.
internal static class UserFeaturesBuilder
{
    // planId: the plan asked for; otherwise the plan the server names (the signed-in user's).
    public static UserFeatures Create(Pb.GetUserFeaturesResponse response, string? planId = null)
    {
        // An unset message field of a generated protobuf class reads as null, hence the fallbacks.
        // Example: a response without Subscription maps to every Subscription flag false. It also
        // gives empty SelectableUpgradeOptions and an empty CheckoutForbiddenReasons array.
        var subscription = response.Subscription ?? new();
        // A missing Support section gives no tags and contact form value 0.
        var support = response.Support ?? new();
        var translator = response.Translator ?? new();
        // DocumentLimitPerBillingPeriod uses the field's presence flag: an unset limit becomes
        // null, while a limit the server sets to 0 stays 0. FileSizeLimitsInBytes is copied into a
        // new Dictionary, so a missing section yields an empty one.
        var documentTranslation = response.DocumentTranslation ?? new();
        var glossary = response.Glossary ?? new();
        var speech = response.Speech ?? new();
        // Enum casts do not check their value, so a number the model enum does not name, for
        // Storage or any other cast field, passes through as an unnamed value.
        var favorites = response.Favorites ?? new();
        // Limits sits inside Favorites, so it can only be defaulted after Favorites; if either is
        // missing, all seven limits read 0.
        var favoritesLimits = favorites.Limits ?? new();
        // MaxEntryDuration is a protobuf Duration turned into a TimeSpan. When it is unset the
        // model gets TimeSpan.Zero, so zero there can mean a zero limit or no value sent.
        var translationHistory = response.TranslationHistory ?? new();
        var api = response.Api ?? new();
        // BrowserExtensionCustomizations is copied into a new collection, so a missing section
        // gives an empty one.
        var integrations = response.Integrations ?? new();
        var write = response.Write ?? new();
        var voice = response.Voice ?? new();

        // Ocr, QuickTranslate, Virality and Account are read with ?. and a fallback instead of a
        // defaulted local. A missing section gives Ocr access value 0, a QuickTranslate limit of
        // 0, and false for AddFooterToTranslatedText and CanSelfDelete. PlanId takes the argument
        // whenever it is not null, even when empty; only null falls back to the response's PlanId.
        return new()
        {
            PlanId = planId ?? response.PlanId,
            Subscription = new()
            {
                HasInactiveSubscriptionWarning = subscription.HasInactiveSubscriptionWarning,
                CanAccessBillingTab = subscription.CanAccessBillingTab,
                CanAccessUsageInformation = subscription.CanAccessUsageInformation,
                IsTeamMember = subscription.IsTeamMember,
                SelectableUpgradeOptions = [.. subscription.SelectableUpgradeOptions],
                CanCreateAccount = subscription.CanCreateAccount,
                CanAccessManagementTab = subscription.CanAccessManagementTab,
                ManagedUpAndDowngrades = subscription.ManagedUpAndDowngrades,
                CheckoutForbiddenReasons = subscription.CheckoutForbiddenReasons
                    .Select(reason => (UserFeaturesSubscriptionCheckoutForbiddenReason)reason)
                    .ToArray(),
                CanAccessTeamManagementTab = subscription.CanAccessTeamManagementTab,
                WhiteLabelVariant = subscription.WhiteLabelVariant,
                CanAccessHomeUi = subscription.CanAccessHomeUi,
                CanCancelSubscriptions = subscription.CanCancelSubscriptions,
                CanChangeNumberOfSeats = subscription.CanChangeNumberOfSeats,
                CanDomainControl = subscription.CanDomainControl
            },
            Support = new()
            {
                Tags = [.. support.Tags],
                ContactForm = (UserFeaturesContactForm)support.ContactForm
            },
            Translator = new()
            {
                ServiceLevel = (UserFeaturesServiceLevel)translator.ServiceLevel,
                MaxCharacterCountPerRequest = translator.MaxCharacterCountPerRequest,
                CanUseFormality = translator.CanUseFormality,
                CanUseClarify = translator.CanUseClarify
            },
            DocumentTranslation = new()
            {
                ServiceLevel = (UserFeaturesServiceLevel)documentTranslation.ServiceLevel,
                CanUseFormality = documentTranslation.CanUseFormality,
                FileSizeLimitsInBytes = new Dictionary<string, long>(documentTranslation.FileSizeLimitsInBytes),
                CanSpecifyOutputFormat = documentTranslation.CanSpecifyOutputFormat,
                DocumentLimitPerBillingPeriod = documentTranslation.HasDocumentLimitPerBillingPeriod
                    ? documentTranslation.DocumentLimitPerBillingPeriod
                    : null
            },
            Glossary = new()
            {
                MaxEntriesPerGlossary = glossary.MaxEntriesPerGlossary,
                MaxGlossaryCount = glossary.MaxGlossaryCount,
                IsStoredExternally = glossary.IsStoredExternally,
                CanShare = glossary.CanShare,
                CanUploadAndDownload = glossary.CanUploadAndDownload,
                CanShareWithIndividuals = glossary.CanShareWithIndividuals
            },
            Speech = new()
            {
                TextToSpeechAccess = (UserFeaturesAccessRight)speech.TextToSpeechAccess,
                SpeechRecognitionAccess = (UserFeaturesAccessRight)speech.SpeechRecognitionAccess,
                DictationAccess = (UserFeaturesAccessRight)speech.DictationAccess,
                ConversationAccess = (UserFeaturesAccessRight)speech.ConversationAccess
            },
            Ocr = new()
            {
                CanAccessOcr = (UserFeaturesAccessRight)(response.Ocr?.CanAccessOcr ?? default)
            },
            Favorites = new()
            {
                Storage = (FavoritesStorage)favorites.Storage,
                CanShare = favorites.CanShare,
                CanComment = favorites.CanComment,
                Limits = new()
                {
                    MaxTitleLength = favoritesLimits.MaxTitleLength,
                    MaxContentLength = favoritesLimits.MaxContentLength,
                    MaxRevisionCount = favoritesLimits.MaxRevisionCount,
                    MaxTranslationsCount = favoritesLimits.MaxTranslationsCount,
                    MaxPageSizeForListTranslationsWithRevisions = favoritesLimits.MaxPageSizeForListTranslationsWithRevisions,
                    MaxPageSizeForListTranslationsWithoutRevisions = favoritesLimits.MaxPageSizeForListTranslationsWithoutRevisions,
                    MaxPageSizeForRevisions = favoritesLimits.MaxPageSizeForRevisions
                }
            },
            TranslationHistory = new()
            {
                MaxEntryDuration = translationHistory.MaxEntryDuration?.ToTimeSpan() ?? TimeSpan.Zero,
                TranslationHistoryAccess = (UserFeaturesAccessRight)translationHistory.TranslationHistoryAccess
            },
            QuickTranslate = new()
            {
                MaxCharactersPerRequest = response.QuickTranslate?.MaxCharactersPerRequest ?? 0
            },
            Virality = new()
            {
                AddFooterToTranslatedText = response.Virality?.AddFooterToTranslatedText ?? false
            },
            Api = new()
            {
                CanManageApiKeys = api.CanManageApiKeys,
                ServiceLevel = (UserFeaturesServiceLevel)api.ServiceLevel,
                CatToolsServiceLevel = (UserFeaturesServiceLevel)api.CatToolsServiceLevel,
                MaxApiKeyCount = api.MaxApiKeyCount
            },
            Integrations = new()
            {
                CanUseMsWordAddin = integrations.CanUseMsWordAddin,
                MsWordAddinMaxCharacterCountPerRequest = integrations.MsWordAddinMaxCharacterCountPerRequest,
                CanUseBrowerExtension = integrations.CanUseBrowserExtension,
                CanUseBrowserExtensionFullPageTranslation = integrations.CanUseBrowserExtensionFullPageTranslation,
                BrowserExtensionCustomizations = [.. integrations.BrowserExtensionCustomizations]
            },
            Account = new()
            {
                CanSelfDelete = response.Account?.CanSelfDelete ?? false
            },
            Write = new()
            {
                ServiceLevel = (UserFeaturesServiceLevel)write.ServiceLevel,
                MaxCharactersCountPerRequest = write.MaxCharactersCountPerRequest,
                CanAccessWritingStyles = write.CanAccessWritingStyles
            },
            Voice = new()
            {
                MeetingsServiceLevel = (UserFeaturesServiceLevel)voice.MeetingsServiceLevel,
                CanUseGlossariesForTranscription = voice.CanUseGlossariesForTranscription,
                ConversationsServiceLevel = (UserFeaturesServiceLevel)voice.ConversationsServiceLevel,
                ConversationsTextTranslateServiceLevel = (UserFeaturesServiceLevel)voice.ConversationsTextTranslateServiceLevel,
                CanShareConversationTranscription = voice.CanShareConversationTranscription
            }
        };
    }
}
