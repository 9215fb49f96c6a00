using System.Linq;
using System.Threading.Tasks;
using DeepL.Models.Write;
using DeepL.ViewModels.MiniDeepL.QuickWrite;
using DeepL.ViewModels.MiniDeepL.QuickWrite.Errors;
using Xunit;

namespace DeepL.Tests.ViewModels.MiniDeepL;

// The Quick Write page of the MiniDeepL popup rewrites the selected text through the one-shot service.
public sealed class QuickWriteTests : IAsyncLifetime
{
    /// <summary>
    /// Each test gets its own join, released again in DisposeAsync.
    /// </summary>
    private readonly MiniDeepLJoin join = new();

    public Task InitializeAsync() => Task.CompletedTask;

    public async Task DisposeAsync() => await join.DisposeAsync();

    private static MiniDeepLJoin.QuickWritePage Show(MiniDeepLJoin.QuickWritePage quickWrite)
    {
        quickWrite.Popup.SetPossiblePages([quickWrite.Page]);
        quickWrite.Page.OnShow();
        return quickWrite;
    }

    // The style_variant of each write request the stand-in received ("none": the service's default style).
    private string[] RequestedStyles() => join.Server.ReceivedRequests
        .Where(request => request.Path.EndsWith("/v1/write"))
        .Select(request => (string?)Newtonsoft.Json.Linq.JObject.Parse(request.Body)["style_variant"] ?? "none")
        .ToArray();

    [Fact]
    public async Task RewritesWithTheChosenStyleMarksTheChangedWordsAndCopiesAndReplaces()
    {
        var quickWrite = Show(join.QuickWrite("the meeting is   tomorrow"));
        var page = quickWrite.Page;
        // Waiting for the default-style rewrite first means the two write requests arrive in a
        // known order.
        await MiniDeepLJoin.Until(() => page.WriteFormattedText.Parts.Count > 0);

        // The user picks the business style and applies it: the page rewrites in that style.
        quickWrite.Styles.SelectStyleCommand.Execute(quickWrite.Styles.StyleScopedItems.Single(item => item.Style == WriteStyle.Business));
        quickWrite.Styles.ApplySelectionCommand.Execute(null);
        // The state alone may still read RewriteFinished from the first rewrite, so the wait also
        // needs the second request to be counted.
        await MiniDeepLJoin.Until(() => RequestedStyles().Length == 2 && page.QuickWriteState == QuickWriteState.RewriteFinished);

        Assert.Equal(["none", "business"], RequestedStyles());
        // Three spaces become one, the first letter is capitalised and a full stop is added.
        Assert.Equal("The meeting is tomorrow.", page.WriteFormattedText.ToString());
        // Marked in the theme's difference colour: the collapsed spaces and the added full stop (case counts as unchanged).
        Assert.Equal([" ", "."], page.WriteFormattedText.Parts.Where(part => part.Color is not null).Select(part => part.Text));

        await page.CopyViewModel.CopyToClipboardAsync(QuickWriteTrigger.KeyboardShortcut);
        await page.ReplaceViewModel.ReplaceSourceTextAsync(QuickWriteTrigger.KeyboardShortcut);

        // The same rewritten text must reach both the clipboard and the paster.
        Assert.Equal("The meeting is tomorrow.", quickWrite.Clipboard.Text);
        Assert.Equal("The meeting is tomorrow.", quickWrite.Paster.Pasted);
        Assert.Equal(MiniDeepLQuickWritePasteState.Success, quickWrite.Replace.PasteState);
    }

    [Fact]
    public async Task ARewrittenTextOfSeveralLinesIsShownWithItsLineBreaks()
    {
        // Only the second line changes, and the "\n" between the lines must survive into the
        // formatted text.
        var page = Show(join.QuickWrite("Dear team\nthe meeting is   tomorrow")).Page;
        await MiniDeepLJoin.Until(() => page.QuickWriteState == QuickWriteState.RewriteFinished);

        Assert.Equal("Dear team\nThe meeting is tomorrow.", page.WriteFormattedText.ToString());
    }

    [Fact]
    public async Task ALanguageTheServiceCannotImproveShowsLanguageNotSupported()
    {
        // This Dutch text gets an unsupported-language error back from the service.
        var quickWrite = Show(join.QuickWrite("Dit is een tekst van mij"));

        await MiniDeepLJoin.Until(() => quickWrite.Page.QuickWriteState == QuickWriteState.Error);

        Assert.Equal(QuickWriteError.LanguageNotSupported, quickWrite.Rewrite.LatestRewriteInfo!.Error);
        Assert.True(quickWrite.Page.HasFailedToRewrite);
    }

    [Fact]
    public async Task AnExhaustedQuotaShowsTheErrorAndRetryRewritesOnceTheQuotaIsBack()
    {
        // The quota is 5 characters, and "the meeting is   tomorrow" has 25.
        join.Server.SetQuota(5);
        var quickWrite = Show(join.QuickWrite("the meeting is   tomorrow"));
        await MiniDeepLJoin.Until(() => quickWrite.Page.QuickWriteState == QuickWriteState.Error);
        Assert.Equal(QuickWriteError.QuotaLimitReached, quickWrite.Rewrite.LatestRewriteInfo!.Error);

        // null removes the quota, so the retry below can succeed.
        join.Server.SetQuota(null);
        // Retry rewrites the same text again without showing the page a second time.
        quickWrite.Errors.RetryCommand.Execute(null);

        await MiniDeepLJoin.Until(() => quickWrite.Page.WriteFormattedText.Parts.Count > 0);
        Assert.Equal("The meeting is tomorrow.", quickWrite.Page.WriteFormattedText.ToString());
    }
}
