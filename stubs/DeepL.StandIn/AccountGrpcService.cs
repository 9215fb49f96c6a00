// Stand-in server (not the real service): AccountService.GetUserFeatures. The signed-in user's plan is "free"
// (unpaid features) unless a test set another one (POST /stand-in/plan); a request naming a plan ("anonymous",
// "free", "pro...") gets that plan's features. Plans starting with "pro" get the paid features.
using System;
using System.Threading.Tasks;
using DeepL.PB.Account;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;

namespace DeepL.StandIn;

internal sealed class AccountGrpcService(StandInState state) : AccountService.AccountServiceBase
{
    public override Task<GetUserFeaturesResponse> GetUserFeatures(GetUserFeaturesRequest request, ServerCallContext context) =>
        Task.FromResult(Features(string.IsNullOrEmpty(request.PlanId) ? state.Plan : request.PlanId));

    internal static GetUserFeaturesResponse Features(string planId)
    {
        var pro = planId.StartsWith("pro", StringComparison.OrdinalIgnoreCase);
        var level = pro ? ServiceLevel.Pro : ServiceLevel.Free;
        return new GetUserFeaturesResponse
        {
            PlanId = planId,
            Subscription = new SubscriptionFeatures
            {
                CanCreateAccount = planId == "anonymous",
                CanAccessBillingTab = pro,
                CanAccessUsageInformation = pro,
                CanAccessManagementTab = pro,
                SelectableUpgradeOptions = { pro ? [] : new[] { "prostarter", "proadvanced", "proultimate" } }
            },
            Support = new SupportFeatures
            {
                ContactForm = planId == "anonymous" ? ContactFormType.Anonymous : pro ? ContactFormType.Pro : ContactFormType.Free
            },
            Translator = new TranslatorFeatures
            {
                ServiceLevel = level,
                MaxCharacterCountPerRequest = pro ? 5000 : 1500,
                CanUseFormality = pro,
                CanUseClarify = pro
            },
            DocumentTranslation = new DocumentTranslationFeatures
            {
                ServiceLevel = level,
                CanUseFormality = pro,
                FileSizeLimitsInBytes = { { ".docx", pro ? 31457280 : 5242880 }, { ".pdf", pro ? 31457280 : 5242880 }, { ".pptx", pro ? 31457280 : 5242880 } },
                CanSpecifyOutputFormat = pro,
                DocumentLimitPerBillingPeriod = pro ? 20 : 3
            },
            Glossary = new GlossaryFeatures
            {
                MaxEntriesPerGlossary = pro ? 5000 : 10,
                MaxGlossaryCount = pro ? 2000 : 1,
                CanShare = pro,
                CanUploadAndDownload = pro
            },
            Speech = new SpeechFeatures
            {
                TextToSpeechAccess = AccessRight.Yes,
                SpeechRecognitionAccess = AccessRight.Yes,
                DictationAccess = pro ? AccessRight.Yes : AccessRight.No,
                ConversationAccess = AccessRight.Yes
            },
            Ocr = new OcrFeatures { CanAccessOcr = AccessRight.Yes },
            Favorites = new FavoritesFeatures
            {
                Storage = pro ? FavoritesStorageLocation.Cloud : FavoritesStorageLocation.None
            },
            TranslationHistory = new TranslationHistoryFeatures
            {
                MaxEntryDuration = Duration.FromTimeSpan(TimeSpan.FromDays(pro ? 90 : 7)),
                TranslationHistoryAccess = AccessRight.Yes
            },
            QuickTranslate = new QuickTranslateFeatures { MaxCharactersPerRequest = pro ? 5000 : 1500 },
            Virality = new ViralityFeatures { AddFooterToTranslatedText = !pro },
            Api = new ApiFeatures
            {
                ServiceLevel = ServiceLevel.None,
                CatToolsServiceLevel = ServiceLevel.None,
                MaxApiKeyCount = 1
            },
            Integrations = new IntegrationsFeatures
            {
                CanUseMsWordAddin = true,
                MsWordAddinMaxCharacterCountPerRequest = pro ? 5000 : 1500,
                CanUseBrowserExtension = true,
                CanUseBrowserExtensionFullPageTranslation = pro
            },
            Account = new AccountFeatures { CanSelfDelete = planId != "anonymous" },
            Write = new WriteFeatures
            {
                ServiceLevel = level,
                MaxCharactersCountPerRequest = pro ? 10000 : 2000,
                CanAccessWritingStyles = true
            },
            Voice = new VoiceFeatures
            {
                MeetingsServiceLevel = level,
                ConversationsServiceLevel = level,
                ConversationsTextTranslateServiceLevel = level
            }
        };
    }
}
