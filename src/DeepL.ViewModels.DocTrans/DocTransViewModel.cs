/*
 * Backs the document translation browser page. The page URL is built from the route configuration,
 * optional developer query parameters and the applied theme. A DocumentFileDropped message signals
 * session activity and filters the dropped paths. It then shows the main window on the document
 * page and, once the browser reports DocumentReady, hands the valid files to the bridge for
 * import. Download handling reads instance preferences to decide whether to ask the user, whether
 * the save folder is usable and which target path to use.
 */
using DeepL.Models.Localization;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Routing;
using DeepL.Models.Session;
using DeepL.ViewModels.Theming;
using DeepL.Utilities.Extensions;
using DeepL.ViewModels.Browser;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.DocTrans.Bridge;
using DeepL.ViewModels.Helper;
using DeepL.Utilities.Scheduling;
using DeepL.Models.Statistics.Domain;
using System.Collections.Immutable;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using MrMeeseeks.ResXToViewModelGenerator;
using DeepL.Models.Messages;
using DeepL.Utilities.Events;
using DeepL.Models.DocTrans;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.Utilities.FileSystem;
using System.IO;
using System.Linq;
using DeepL.Utilities.Url;

namespace DeepL.ViewModels.DocTrans;

internal class DocTransViewModel : AbstractBrowserViewModel, IDocTransViewModel
{
    private readonly IDocTransRouteConfiguration docTransRouteConfiguration;
    private readonly IReadDeveloperOptions readDeveloperOptions;
    private readonly IUiThemingViewModel uiThemingViewModel;
    private readonly ICurrentUser currentUser;
    private readonly ISessionManager sessionManager;
    private readonly IFileSystem fileSystem;
    private readonly IDisplayMainWindow displayMainWindow;
    private readonly IDocTransBridge docTransBridge;
    private readonly IInstancePreferencesHandling instancePreferencesHandling;

    public override string Url => DetermineBrowserUrl().FullPathWithQuery;
    public override ViewOpenedKind CurrentViewOpenedKind => ViewOpenedKind.LocalDocTransBridge;

    private readonly CompositeDisposable compositeDisposable = new();

    public DocTransViewModel(
        IDocTransRouteConfiguration docTransRouteConfiguration,
        IReadDeveloperOptions readDeveloperOptions,
        ICurrentTextsViewModel currentTextsViewModel,
        IUiThemingViewModel uiThemingViewModel,
        ICurrentUser currentUser,
        ISessionManager sessionManager,
        IRestart restart,
        IHaveMainScheduler haveMainScheduler,
        IInstancePreferencesHandling instancePreferencesHandling,
        IEventAggregator eventAggregator,
        IFileSystem fileSystem,
        IDisplayMainWindow displayMainWindow,
        IDocTransBridge docTransBridge,
        IDisplayExternalSites displayExternalSites)
        : base(currentUser, haveMainScheduler, currentTextsViewModel, restart, displayExternalSites)
    {
        this.docTransRouteConfiguration = docTransRouteConfiguration;
        this.readDeveloperOptions = readDeveloperOptions;
        this.uiThemingViewModel = uiThemingViewModel;
        this.currentUser = currentUser;
        this.sessionManager = sessionManager;
        this.instancePreferencesHandling = instancePreferencesHandling;
        this.fileSystem = fileSystem;
        this.displayMainWindow = displayMainWindow;
        this.docTransBridge = docTransBridge;
        eventAggregator.Observe<DocumentFileDropped>()
            .Subscribe((message) =>
            {
                this.SignalActivity();
                this.PrepareDocuments(message.Filepaths);
            })
            .DisposeLaterBy(compositeDisposable);
    }

    private void PrepareDocuments(string[] filepaths)
    {
        // Paths are sorted, then kept only if the file exists and its extension is a key of the
        // user's size limits; for example, existing "b.pdf" and "a.docx" with both extensions
        // listed become "a.docx", "b.pdf".
        string[] validDocumentFiles = filepaths.OrderBy((str) => str).Where((str) => IsDocumentValid(str)).ToArray();

        // The window is shown even when nothing will be imported.
        this.displayMainWindow.DisplayWindow(MainWindowPage.DocTrans);
        // Anonymous users and drops with no valid file stop here without importing.
        if (currentUser.User.IsAnonymous || !validDocumentFiles.Any())
        {
            return;
        }

        // Prepend emits the current status, so a page already at DocumentReady imports at once;
        // Take(1) ends the subscription after the first import.
        this.ObserveBrowserStatus
            .Prepend(this.BrowserStatus)
            .Where(status => status == BrowserStatus.DocumentReady)
            .Take(1)
            .Subscribe(_ => docTransBridge.ImportFilesFromNativeAsync(validDocumentFiles));
    }

    private bool IsDocumentValid(string filename)
    {
        return fileSystem.IsFileExists(filename) &&
               currentUser.User.UserFeatures.DocumentTranslation.FileSizeLimitsInBytes.ContainsKey(Path.GetExtension(filename));
    }

    private IUrl DetermineBrowserUrl()
    {
        // The full page URL is preferred whenever it is non-null.
        IUrl url = docTransRouteConfiguration.FullDocTransPageUrl ?? docTransRouteConfiguration.DocTransPageUrl;
        ImmutableList<Tuple<string, string>> urlQueryParameters = readDeveloperOptions.DocTransUrlQueryParameters;
        if (urlQueryParameters.Any())
        {
            // Developer query parameters are appended only when at least one is configured.
            url = url.AppendQuery(new MultipleCustomUrlQuery(urlQueryParameters));
        }

        // The theme query is always appended last, after any developer parameters.
        url = url.AppendQuery(new UrlThemingQuery(uiThemingViewModel.AppliedTheme));

        return url;
    }

    public void SignalActivity()
    {
        sessionManager.Signal();
    }

    public bool IsAskUserForDownload()
    {
        return instancePreferencesHandling.DocTransSaveFolderStrategy == DocTransSaveFolderStrategy.AskUser;
    }

    public bool IsDocTransSaveFolderValid()
    {
        // The folder must be non-blank, exist and be writable; the checks run in that order and
        // stop at the first failure.
        return !string.IsNullOrWhiteSpace(instancePreferencesHandling.DocTransSaveFolder) &&
            fileSystem.IsDirectoryExists(instancePreferencesHandling.DocTransSaveFolder) &&
            fileSystem.IsDirectoryWritable(instancePreferencesHandling.DocTransSaveFolder);
    }

    public string DetermineDownloadFilename(string downloadItemSuggestedFileName)
    {
        // Path.GetFileName drops any directory part of the suggested name; for example, folder
        // C:\Out with suggestion dir\report.pdf gives C:\Out\report.pdf.
        return Path.Combine(instancePreferencesHandling.DocTransSaveFolder, Path.GetFileName(downloadItemSuggestedFileName));
    }

    protected override void OnDispose()
    {
        // Releases the drop-message subscription made in the constructor.
        compositeDisposable.Dispose();
    }
}
