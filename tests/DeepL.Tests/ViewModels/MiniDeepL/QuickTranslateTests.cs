using System.Linq;
using System.Threading.Tasks;
using DeepL.Models.Localization;
using DeepL.ViewModels.MiniDeepL.QuickTranslate.Translation;
using Xunit;

namespace DeepL.Tests.ViewModels.MiniDeepL;

// The Quick Translate page of the MiniDeepL popup translates the selected text through the one-shot service.
public sealed class QuickTranslateTests : IAsyncLifetime
{
    /// <summary>
    /// xUnit makes a new instance for each test, so every test has its own join, and DisposeAsync
    /// releases it after that test.
    /// </summary>
    private readonly MiniDeepLJoin join = new();

    public Task InitializeAsync() => Task.CompletedTask;

    public async Task DisposeAsync() => await join.DisposeAsync();

    // The popup opens on the page (MiniDeepLViewContext: SetPossiblePages, then OnShow of the shown page).
    private static MiniDeepLJoin.QuickTranslatePage Show(MiniDeepLJoin.QuickTranslatePage quickTranslate)
    {
        quickTranslate.Popup.SetPossiblePages([quickTranslate.Page]);
        quickTranslate.Page.OnShow();
        return quickTranslate;
    }

    [Fact]
    public async Task TheSelectedTextShowsTheServicesTranslationAndAnotherTargetLanguageTranslatesAgain()
    {
        var quickTranslate = Show(join.QuickTranslate("Hello, how are you?", CultureInfos.German));
        var translation = quickTranslate.Translation;

        // The first translation starts from OnShow alone, with German as the target.
        await MiniDeepLJoin.Until(() => translation.QuickTranslationState == QuickTranslationState.TranslationFinished);
        Assert.Equal("[DE] Hello, how are you?", translation.Translation);

        MiniDeepLJoin.Choose(quickTranslate.TargetLanguage, CultureInfos.French);

        // Both conditions are needed so the request count below is read only after the French
        // translation has finished.
        await MiniDeepLJoin.Until(() => translation.Translation == "[FR] Hello, how are you?"
                                        && translation.QuickTranslationState == QuickTranslationState.TranslationFinished);
        // Exactly two requests: one when the page is shown and one after the target language
        // changes.
        Assert.Equal(2, join.Server.ReceivedRequests.Count(request => request.Path.EndsWith("/v1/translate")));
    }

    [Fact]
    public async Task ATextOverTheLimitShowsTooLongForAFreeUserWithoutAskingTheService()
    {
        join.SignInFreeUser();
        // 1501 characters is one more than the free user's limit of 1500 asserted below.
        var quickTranslate = Show(join.QuickTranslate(new string('a', 1501), CultureInfos.German));

        await MiniDeepLJoin.Until(() => quickTranslate.Translation.QuickTranslationError == QuickTranslationError.TextTooLong);

        Assert.Equal(QuickTranslationState.Error, quickTranslate.Translation.QuickTranslationState);
        Assert.True(quickTranslate.Page.IsFreeUser);
        Assert.Equal(1500, quickTranslate.Page.MaxTextLength);
        // Not even one request is sent, so the length check runs before the service is asked.
        Assert.Empty(join.Server.ReceivedRequests);
    }

    [Fact]
    public async Task AnExhaustedQuotaShowsTheQuotaError()
    {
        // The quota is 10 characters, and "More than ten characters" has 24.
        join.Server.SetQuota(10);
        var quickTranslate = Show(join.QuickTranslate("More than ten characters", CultureInfos.German));

        await MiniDeepLJoin.Until(() => quickTranslate.Translation.QuickTranslationError == QuickTranslationError.QuotaLimitReached);

        Assert.Equal(join.Texts.CurrentTexts.mobile_translator_error_quota_exceeded_title, quickTranslate.Translation.QuotaLimitReachedErrorTitle);
    }
}
