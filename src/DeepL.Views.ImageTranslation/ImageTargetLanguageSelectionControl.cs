/*
 * A combo box bound to the view model's possible and selected target languages, with each item
 * shown by its DisplayName.
 */
using System.Windows.Controls;
using DeepL.ViewModels.ImageTranslation;

namespace DeepL.Views.ImageTranslation;

// The Image tab's choice of the language to translate the detected text into.
internal sealed class ImageTargetLanguageSelectionControl : UserControl
{
    public ImageTargetLanguageSelectionControl(IImageTranslationViewModel viewModel)
    {
        DataContext = viewModel;
        var comboBox = new ComboBox { DisplayMemberPath = "DisplayName" };
        comboBox.SetBinding(ItemsControl.ItemsSourceProperty, nameof(IImageTranslationViewModel.PossibleTargetLanguages));
        // WPF binds SelectedItem two-way by default, so a pick in the box writes back to
        // SelectedTargetLanguage.
        comboBox.SetBinding(System.Windows.Controls.Primitives.Selector.SelectedItemProperty, nameof(IImageTranslationViewModel.SelectedTargetLanguage));
        Content = comboBox;
    }
}
