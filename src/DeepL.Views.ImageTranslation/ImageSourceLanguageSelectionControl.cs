using System.Windows.Controls;
using DeepL.ViewModels.ImageTranslation;

namespace DeepL.Views.ImageTranslation;

// The Image tab's choice of the language to detect in the image (the OCR languages).
internal sealed class ImageSourceLanguageSelectionControl : UserControl
{
    public ImageSourceLanguageSelectionControl(IImageTranslationViewModel viewModel)
    {
        DataContext = viewModel;
        var comboBox = new ComboBox { DisplayMemberPath = "DisplayName" };
        comboBox.SetBinding(ItemsControl.ItemsSourceProperty, nameof(IImageTranslationViewModel.PossibleSourceLanguages));
        comboBox.SetBinding(System.Windows.Controls.Primitives.Selector.SelectedItemProperty, nameof(IImageTranslationViewModel.SelectedSourceLanguage));
        Content = comboBox;
    }
}
