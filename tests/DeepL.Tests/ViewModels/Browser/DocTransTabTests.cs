using System;
using System.Collections.Generic;
using System.IO;
using DeepL.Models.Messages;
using DeepL.Models.Oidc;
using DeepL.Models.Oidc.Api;
using DeepL.ViewModels.Browser;
using DeepL.ViewModels.MainWindow.Display;
using Xunit;

namespace DeepL.Tests.ViewModels.Browser;

public sealed class DocTransTabTests : IDisposable
{
    /// <summary>
    /// A folder for each test, deleted in Dispose.
    /// </summary>
    private readonly string folder = Directory.CreateTempSubdirectory("doctrans-").FullName;

    /// <summary>
    /// Only ".docx" has a size limit, so "notes.txt" is a type the features do not list. The 7
    /// bytes of "content" are far below 5_242_880.
    /// </summary>
    internal static readonly IUser signedInUser = new User(Guid.NewGuid(), "org", "user@stand-in.example", "User",
        new UserFeatures { DocumentTranslation = new() { FileSizeLimitsInBytes = new Dictionary<string, long> { [".docx"] = 5_242_880 } } });

    private string File(string name)
    {
        var path = Path.Combine(folder, name);
        System.IO.File.WriteAllText(path, "content");
        return path;
    }

    // A file is dropped (on the window, by the shortcut, from the command line); the document page finishes loading.
    private static Tabs DropThenLoad(IUser user, string file)
    {
        var tabs = new Tabs(user);
        // The file is dropped before the page has loaded, so no input may be set yet.
        tabs.Events.Publish(new DocumentFileDropped([file]));
        Assert.Empty(tabs.DocTransPage.FileInputs);
        // Setting LoadedOk is what lets the pending file go to the page.
        tabs.DocTrans.BrowserStatus = BrowserStatus.LoadedOk; // the browser, once the page's script is ready
        return tabs;
    }

    [Fact]
    public void ASignedInUsersDocumentSwitchesToTheDocumentPageAndIsImportedOnceThePageIsReady()
    {
        var document = File("report.docx");

        var tabs = DropThenLoad(signedInUser, document);

        Assert.Equal(MainWindowPage.DocTrans, tabs.Window.Pages[0]);
        var (inputId, files) = Assert.Single(tabs.DocTransPage.FileInputs);
        Assert.Equal("file-upload_input", inputId);
        Assert.Equal([document], files);
    }

    [Fact]
    public void AFileTypeTheFeaturesDoNotListOrAnAnonymousUsersFileOnlyOpensThePage()
    {
        // An anonymous user's ".docx" is a listed type, and still nothing is imported.
        foreach (var (user, file) in new[] { (signedInUser, File("notes.txt")), (AnonymousUser.AnonymousOffline, File("report.docx")) })
        {
            var tabs = DropThenLoad(user, file);

            // Exactly one page request and no file input.
            Assert.Equal([MainWindowPage.DocTrans], tabs.Window.Pages);
            Assert.Empty(tabs.DocTransPage.FileInputs);
        }
    }

    public void Dispose() => Directory.Delete(folder, true);
}
