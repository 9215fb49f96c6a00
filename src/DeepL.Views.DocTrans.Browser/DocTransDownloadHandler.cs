/*
 * Decides where a translated document downloaded in the browser is saved. Either the base dialog
 * flow asks the user, or a filename is taken from the doc-trans view model. IsShowDialog and
 * DetermineDownloadPath apply the same two checks, so the dialog decision and the path decision
 * agree.
 */
using CefSharp;
using DeepL.Utilities.DI;
using DeepL.ViewModels.DocTrans;
using DeepL.Views.Browser.Download;

namespace DeepL.Views.DocTrans.Browser;

/// <summary>
/// Marker interface so DI can resolve the doc-trans download handler separately from other download
/// handlers.
/// </summary>
public interface IDocTransDownloadHandler : IDeepLDownloadHandler;

[Injectable(Lifetime = Lifetime.Singleton)]
internal sealed class DocTransDownloadHandler : AbstractDownloadHandler, IDocTransDownloadHandler
{
    private readonly IDocTransViewModel docTransViewModel;


    public DocTransDownloadHandler(IDocTransViewModel docTransViewModel)
    {
        this.docTransViewModel = docTransViewModel;
    }


    /// <summary>
    /// Both checks query the view model on every call and are not cached, so a settings change
    /// applies to the next download.
    /// </summary>
    private bool IsAskUser()
    {
        return docTransViewModel.IsAskUserForDownload();
    }

    private bool IsDocTransSaveFolderValid()
    {
        return docTransViewModel.IsDocTransSaveFolderValid();
    }


    /// <summary>
    /// The dialog is shown when the user chose to be asked, or when the save folder is unusable.
    /// For example, ask=false with an invalid folder still shows the dialog.
    /// </summary>
    protected override bool IsShowDialog(DownloadItem downloadItem)
    {
        return IsAskUser() || !IsDocTransSaveFolderValid();
    }

    /// <summary>
    /// Returns the base path (the user picks it) in both dialog cases. Otherwise it returns the
    /// view model's filename built from the browser's suggested name.
    /// </summary>
    protected override string DetermineDownloadPath(DownloadItem downloadItem)
    {
        if (IsAskUser())
        {
            Logger.Info("Determining download path by asking user");
            return base.DetermineDownloadPath(downloadItem);
        }

        // This is reached only when asking is off, so a warning is logged because the automatic
        // path was expected.
        if (!IsDocTransSaveFolderValid())
        {
            Logger.Warning("Determining download path by asking user since target folder is not valid");
            return base.DetermineDownloadPath(downloadItem);
        }

        Logger.Info("Determining download path automatically");
        return docTransViewModel.DetermineDownloadFilename(downloadItem.SuggestedFileName);
    }
}
