/*
 * Contract for the document translation browser view model: session activity and download-location
 * decisions.
 */
using DeepL.ViewModels.Browser;

namespace DeepL.ViewModels.DocTrans;

public interface IDocTransViewModel : IBrowserViewModel
{
    public void SignalActivity();
    public bool IsAskUserForDownload();

    public bool IsDocTransSaveFolderValid();

    public string DetermineDownloadFilename(string downloadItemSuggestedFileName);
}
