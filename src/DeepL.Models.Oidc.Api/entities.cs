/*
 * Immutable records that hold a user's feature limits and permissions for text translation,
 * document translation, glossaries, speech, OCR and favorites. The two translation records
 * implement a shared product interface, and each reports a fixed product id.
 */
using System.Collections.Generic;

namespace DeepL.Models.Oidc.Api
{
    public record UserFeaturesTranslator : IUserFeaturesProduct
    {
        public UserFeaturesServiceLevel ServiceLevel { get; init; }

        public int MaxCharacterCountPerRequest { get; init; }

        public bool CanUseFormality { get; init; }

        public bool CanUseClarify { get; init; }

        /// <summary>
        /// Computed rather than stored, so every instance reports TextTranslator whatever the
        /// initializer sets.
        /// </summary>
        public UserProduct ProductId => UserProduct.TextTranslator;
    }

    public record UserFeaturesDocumentTranslation : IUserFeaturesProduct
    {
        public UserFeaturesServiceLevel ServiceLevel { get; init; }

        public bool CanUseFormality { get; init; }

        /// <summary>
        /// Starts as an empty dictionary, so it is not null unless an initializer assigns null.
        /// </summary>
        public IDictionary<string, long> FileSizeLimitsInBytes { get; init; } = new Dictionary<string, long>();

        public bool CanSpecifyOutputFormat { get; init; }

        /// <summary>
        /// Nullable, so having no value is distinct from a limit of zero.
        /// </summary>
        public long? DocumentLimitPerBillingPeriod { get; init; }
        public UserProduct ProductId => UserProduct.DocumentTranslator;
    }

    public record UserFeaturesGlossary
    {
        public int MaxEntriesPerGlossary { get; init; }

        public int MaxGlossaryCount { get; init; }

        public bool IsStoredExternally { get; init; }

        public bool CanShare { get; init; }

        public bool CanUploadAndDownload { get; init; }

        public bool CanShareWithIndividuals { get; init; }
    }

    public record UserFeaturesSpeech
    {
        public UserFeaturesAccessRight TextToSpeechAccess { get; init; }

        public UserFeaturesAccessRight SpeechRecognitionAccess { get; init; }

        public UserFeaturesAccessRight DictationAccess { get; init; }

        /// <summary>
        /// Unlike its siblings this has a setter, so it can change after creation, and the record's
        /// value equality changes with it.
        /// </summary>
        public UserFeaturesAccessRight ConversationAccess { get; set; }
    }

    public record UserFeaturesOcr
    {
        public UserFeaturesAccessRight CanAccessOcr { get; init; }
    }

    public record UserFeaturesFavorites
    {
        public FavoritesStorage Storage { get; init; }

        /// <summary>
        /// CanShare and CanComment can be set after creation, while Storage and Limits cannot.
        /// </summary>
        public bool CanShare { get; set; }

        public bool CanComment { get; set; }

        public UserFeaturesFavoritesLimits Limits { get; init; }
    }
}
