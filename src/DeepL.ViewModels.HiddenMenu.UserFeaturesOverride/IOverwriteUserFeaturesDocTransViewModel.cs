/*
 * Notifying pair of a document file extension and its maximum size, held as a long.
 */
using System.ComponentModel;

namespace DeepL.ViewModels.HiddenMenu.UserFeaturesOverride;

public interface IOverwriteUserFeaturesDocTransViewModel : INotifyPropertyChanged
{
    string FileExtension { get; }
    long MaxFileSize { get; }
}
