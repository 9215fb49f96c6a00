/*
 * Where the features modal was opened from; passed to its Show method.
 */
namespace DeepL.ViewModels.FeaturesModal.Display;

public enum FeaturesModalOpenedFrom
{
    MainWindow,
    MainWindowButton,
    MainMenu,
    WriteToolbar,
    WriteToolbarMore,
    WriteToolbarSection,
    WriteButton,
    WriteButtonSection,
    ExtractTextFromImage,
}
