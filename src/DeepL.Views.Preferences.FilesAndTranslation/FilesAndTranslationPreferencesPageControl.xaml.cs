/*
 * Builds the files-and-translation page's control from its XAML and sets the given view model as
 * its DataContext, through which its bindings resolve.
 */
using System.Windows.Controls;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Preferences.FilesAndTranslation;

namespace DeepL.Views.Preferences.FilesAndTranslation;

public partial class FilesAndTranslationPreferencesPageControl : UserControl
{
    public FilesAndTranslationPreferencesPageControl(IHaveMainScheduler haveMainScheduler, IFilesAndTranslationPreferencesPageViewModel viewModel)
    {
        InitializeComponent();
        DataContext = viewModel;
    }
}
