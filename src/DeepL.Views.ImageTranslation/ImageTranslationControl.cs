/*
 * Builds the Image tab in code as a vertical stack whose texts, commands and visibilities are all
 * bound by string path against the ImageTranslationControlContext data context. Each path starts
 * with one of the context's property names, such as ImageTranslationViewModel or
 * CurrentTextsViewModel.CurrentTexts. Renaming such a property therefore breaks the bindings
 * without a compile error. The two language controls come in ready-made and sit between the
 * banners and the buttons.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace DeepL.Views.ImageTranslation;

// The main window's Image tab: the promotion and Pro banners, the two language choices, the select-file, capture and
// how-it-works buttons, and the screen-capture shortcut nudge with its settings and close buttons.
internal sealed class ImageTranslationControl : UserControl
{
    /// <summary>
    /// Shared by every VisibleWhen call: true maps to Visible and false to Collapsed, so hidden
    /// parts take no space.
    /// </summary>
    private static readonly BooleanToVisibilityConverter visibilityConverter = new();

    public ImageTranslationControl(
        ImageTranslationControlContext context,
        ImageSourceLanguageSelectionControl sourceLanguageSelectionControl,
        ImageTargetLanguageSelectionControl targetLanguageSelectionControl)
    {
        DataContext = context;

        var promotionBanner = VisibleWhen(new StackPanel
        {
            Children =
            {
                CreateButton("PromotionBannerViewModel.PromotionHyperlinkText", "PromotionBannerViewModel.OpenProCommand"),
                CreateButton("CurrentTextsViewModel.CurrentTexts.notification_close", "PromotionBannerViewModel.OnCloseCommand")
            }
        }, "PromotionBannerViewModel.IsPromotionBannerVisible");

        var proUserBanner = VisibleWhen(CreateTextBlock("ProUserBannerViewModel.BannerMessage"), "ProUserBannerViewModel.IsProUser");

        var selectImageFileButton = CreateButton("CurrentTextsViewModel.CurrentTexts.imageTranslation_selectImageFile", "ImageTranslationViewModel.SelectImageFileCommand");
        // File selection and screen capture both need OCR, so both buttons follow IsOcrAvailable.
        selectImageFileButton.SetBinding(IsEnabledProperty, "ImageTranslationViewModel.IsOcrAvailable");
        var captureButton = CreateButton("CurrentTextsViewModel.CurrentTexts.imageTranslation_captureTextOnScreen", "ImageTranslationViewModel.CaptureTextOnScreenCommand");
        captureButton.SetBinding(IsEnabledProperty, "ImageTranslationViewModel.IsOcrAvailable");

        // The whole nudge collapses while IsNudgeShown is false. Inside it, the settings text
        // appears only while the screen-capture shortcut is activated, and the two buttons show
        // whenever the nudge does.
        var nudge = VisibleWhen(new StackPanel
        {
            Children =
            {
                VisibleWhen(CreateTextBlock("ImageTranslationViewModel.OpenSettingsText"), "ImageTranslationViewModel.IsScreenCaptureShortcutActivated"),
                CreateButton("CurrentTextsViewModel.CurrentTexts.app_settings", "ImageTranslationViewModel.ShowSettingsCommand"),
                CreateButton("CurrentTextsViewModel.CurrentTexts.notification_close", "ImageTranslationViewModel.CloseNudgeCommand")
            }
        }, "ImageTranslationViewModel.IsNudgeShown");

        Content = new StackPanel
        {
            Children =
            {
                promotionBanner,
                proUserBanner,
                sourceLanguageSelectionControl,
                targetLanguageSelectionControl,
                selectImageFileButton,
                captureButton,
                CreateButton("CurrentTextsViewModel.CurrentTexts.imageTranslation_howItWorks", "ImageTranslationViewModel.ShowHowItWorksCommand"),
                nudge
            }
        };
    }

    private static Button CreateButton(string textPath, string commandPath)
    {
        var button = new Button();
        // Content is bound rather than copied, so the caption follows change notifications from
        // the bound text property.
        button.SetBinding(ContentProperty, textPath);
        button.SetBinding(ButtonBase.CommandProperty, commandPath);
        return button;
    }

    private static TextBlock CreateTextBlock(string textPath)
    {
        var textBlock = new TextBlock { TextWrapping = TextWrapping.Wrap };
        textBlock.SetBinding(TextBlock.TextProperty, textPath);
        return textBlock;
    }

    /// <summary>
    /// Binds the element's Visibility to the boolean at flagPath and returns the same element, so
    /// it can wrap an element inline where it is created.
    /// </summary>
    private static T VisibleWhen<T>(T element, string flagPath) where T : FrameworkElement
    {
        element.SetBinding(VisibilityProperty, new Binding(flagPath) { Converter = visibilityConverter });
        return element;
    }
}
