/*
 * Holds a plan's features as an immutable record of per-area blocks, and adds helpers that read
 * product service levels. GetProduct maps a UserProduct to the block that implements
 * IUserFeaturesProduct. The extension methods compare that block's ServiceLevel with None, Free or
 * Pro. OfflineDefault is a fixed free-tier set built once, and Empty keeps every block at its
 * defaults. An instance expires five minutes after it is constructed unless ExpiryTimeStamp is
 * supplied.
 */
namespace DeepL.Models.Oidc.Api;

public record UserFeatures
{
    /// <summary>
    /// Static initializers run in textual order, so this must stay above OfflineDefault and Empty.
    /// Both read it through ExpiryTimeStamp's default; placed later, they would see TimeSpan.Zero
    /// and expire at creation.
    /// </summary>
    private static readonly TimeSpan refreshUserInformationInterval = TimeSpan.FromMinutes(5);

    /// <summary>
    /// Built once, so its ExpiryTimeStamp is fixed at type initialization and reads as expired five
    /// minutes later.
    /// </summary>
    public static UserFeatures OfflineDefault { get; } = CreateOfflineDefault();

    /// <summary>
    /// PlanId stays empty and Account keeps its defaults. The nested initializer sets four keys to
    /// 5242880 bytes (5 MiB) in the dictionary the block already holds, rather than replacing it.
    /// </summary>
    private static UserFeatures CreateOfflineDefault()
        => new()
        {
            DocumentTranslation = new()
            {
                ServiceLevel = UserFeaturesServiceLevel.Free,
                CanUseFormality = false,
                FileSizeLimitsInBytes =
                {
                    [".doc"] = 5242880,
                    [".docx"] = 5242880,
                    [".pdf"] = 5242880,
                    [".pptx"] = 5242880
                },
                DocumentLimitPerBillingPeriod = 3,
            },
            Subscription = new()
            {
                CanCreateAccount = true,
                SelectableUpgradeOptions = new[]
                {
                    "freeapi",
                    "proapi",
                    "prowrite",
                    "prowriteteam",
                    "prostarter",
                    "prostarterteam",
                    "prostarterplus",
                    "prostarterplusteam",
                    "prostarterwithwrite",
                    "prostarterwithwriteteam",
                    "proadvanced",
                    "proadvancedteam",
                    "proadvancedplus",
                    "proadvancedplusteam",
                    "proadvancedwithwrite",
                    "proadvancedwithwriteteam",
                    "proultimate",
                    "proultimateteam",
                    "proultimatewithwrite",
                    "proultimatewithwriteteam"
                }
            },
            Translator = new()
            {
                ServiceLevel = UserFeaturesServiceLevel.Free,
                MaxCharacterCountPerRequest = 1500
            },
            QuickTranslate = new()
            {
                MaxCharactersPerRequest = 1500
            },
            Glossary = new()
            {
                MaxEntriesPerGlossary = 10,
                MaxGlossaryCount = 1
            },
            Ocr = new()
            {
                CanAccessOcr = UserFeaturesAccessRight.Yes
            },
            Api = new()
            {
                ServiceLevel = UserFeaturesServiceLevel.None,
                CatToolsServiceLevel = UserFeaturesServiceLevel.None,
                MaxApiKeyCount = 1
            },
            Speech = new()
            {
                TextToSpeechAccess = UserFeaturesAccessRight.Yes,
                SpeechRecognitionAccess = UserFeaturesAccessRight.Yes,
                DictationAccess = UserFeaturesAccessRight.No
            },
            TranslationHistory = new()
            {
                MaxEntryDuration = TimeSpan.FromDays(7),
                TranslationHistoryAccess = UserFeaturesAccessRight.Yes
            },
            Virality = new()
            {
                AddFooterToTranslatedText = true
            },
            Write = new()
            {
                ServiceLevel = UserFeaturesServiceLevel.Free,
                MaxCharactersCountPerRequest = 2000,
                CanAccessWritingStyles = true
            },
            Favorites = new()
            {
                Storage = FavoritesStorage.None
            },
            Support = new()
            {
                ContactForm = UserFeaturesContactForm.Anonymous
            },
            Integrations = new()
            {
                CanUseBrowerExtension = true,
                CanUseMsWordAddin = true,
                MsWordAddinMaxCharacterCountPerRequest = 1500
            },
            Voice = new()
            {
                MeetingsServiceLevel = UserFeaturesServiceLevel.Free,
                ConversationsServiceLevel = UserFeaturesServiceLevel.Free,
                ConversationsTextTranslateServiceLevel = UserFeaturesServiceLevel.Free
            }
        };

    /// <summary>
    /// Aliases share the four base values, so any alias resolves here. A value outside 0–3, such as
    /// a cast 7, throws ArgumentException. VoiceConversations reports
    /// Voice.ConversationsServiceLevel as its level.
    /// </summary>
    public IUserFeaturesProduct GetProduct(UserProduct product)
        => product switch
        {
            UserProduct.TextTranslator => Translator,
            UserProduct.Write => Write,
            UserProduct.DocumentTranslator => DocumentTranslation,
            UserProduct.VoiceConversations => Voice,
            _ => throw new ArgumentException($"Userproduct {product} not known")
        };

    /// <summary>
    /// see <see cref="PlanConstants"/>
    /// </summary>
    public string PlanId { get; init; } = string.Empty;

    /// <summary>
    /// Replacement data shall be retrieved from API before this time stamp
    /// </summary>
    public DateTimeOffset ExpiryTimeStamp { get; init; } = DateTimeOffset.UtcNow.Add(refreshUserInformationInterval);

    /// <summary>
    /// Every block defaults to a fresh instance, so blocks are non-null unless an initializer sets
    /// null.
    /// </summary>
    public UserFeaturesSubscription Subscription { get; init; } = new();
    public UserFeaturesSupport Support { get; init; } = new();
    public UserFeaturesTranslator Translator { get; init; } = new();
    public UserFeaturesDocumentTranslation DocumentTranslation { get; init; } = new();
    public UserFeaturesGlossary Glossary { get; init; } = new();
    public UserFeaturesSpeech Speech { get; init; } = new();
    public UserFeaturesOcr Ocr { get; init; } = new();
    public UserFeaturesFavorites Favorites { get; init; } = new();
    public UserFeaturesTranslationHistory TranslationHistory { get; init; } = new();
    public UserFeaturesQuickTranslate QuickTranslate { get; init; } = new();
    public UserFeaturesVirality Virality { get; init; } = new();
    public UserFeaturesApi Api { get; init; } = new();
    public UserFeaturesIntegrations Integrations { get; init; } = new();
    public UserFeaturesAccount Account { get; init; } = new();
    public UserFeaturesWrite Write { get; init; } = new();
    public UserFeaturesVoice Voice { get; init; } = new();
    public static UserFeatures Empty { get; } = new();

    /// <summary>
    /// Replaces the record's generated ToString and shows only PlanId and four service levels.
    /// </summary>
    public override string ToString()
        => $"UserFeatures[{PlanId}] " +
           $"(translator={Translator.ServiceLevel}, write={Write.ServiceLevel}, " +
           $"document={DocumentTranslation.ServiceLevel}, voiceConv={Voice.ConversationsServiceLevel})";
}

public static partial class UserFeaturesExtensions
{
    /// <summary>
    /// True for every level except None; OfflineDefault gives true for TextTranslator, which is
    /// Free.
    /// </summary>
    public static bool CanAccessProduct(this UserFeatures userFeatures, UserProduct product)
        => userFeatures.GetProduct(product).ServiceLevel != UserFeaturesServiceLevel.None;

    public static bool IsUsingFreeAccessForProduct(this UserFeatures userFeatures, UserProduct product)
        => userFeatures.GetProduct(product).ServiceLevel == UserFeaturesServiceLevel.Free;

    public static bool IsUsingProAccessForProduct(this UserFeatures userFeatures, UserProduct product)
        => userFeatures.GetProduct(product).ServiceLevel == UserFeaturesServiceLevel.Pro;

    /// <summary>
    /// Requires this product to be at exactly Free; the second condition comes from
    /// UsesAtLeastOneProProduct.
    /// </summary>
    public static bool UpgradeNeededForProduct(this UserFeatures userFeatures, UserProduct product)
        => userFeatures.IsUsingFreeAccessForProduct(product) && userFeatures.UsesAtLeastOneProProduct();

    /// <summary>
    /// Enum.GetValues returns each named constant, aliases included, so products repeat without
    /// changing the result. None counts as non-Pro here. A new UserProduct value without a
    /// GetProduct case makes this throw.
    /// </summary>
    public static bool UsesOnlyFreeProducts(this UserFeatures userFeatures)
        => Enum.GetValues<UserProduct>().All(product => userFeatures.GetProduct(product).ServiceLevel != UserFeaturesServiceLevel.Pro);
}
