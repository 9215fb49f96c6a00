/*
 * Holds a file extension and a maximum file size as bindable properties; the setters raise change
 * notifications through the base helper, while the constructor assigns the fields directly so none
 * fire during construction.
 */
using DeepL.ViewModels.Helper;


namespace DeepL.ViewModels.HiddenMenu.UserFeaturesOverride;

internal class OverwriteUserFeaturesDocTransViewModel : ViewModelBase, IOverwriteUserFeaturesDocTransViewModel
{
    private string fileExtension;
    private long maxFileSize;

    public string FileExtension
    {
        get => fileExtension;
        set => SetAndRaisePropertyChanged(ref fileExtension, value);
    }

    public long MaxFileSize
    {
        get => maxFileSize;
        set => SetAndRaisePropertyChanged(ref maxFileSize, value);
    }

    public OverwriteUserFeaturesDocTransViewModel(string fileExtension, long maxFileSize)
    {
        this.fileExtension = fileExtension;
        this.maxFileSize = maxFileSize;
    }
}
