/*
 * Modal page for screen capture. It forwards its view model and page factory to the base class and
 * supplies a Scan icon, built once per page instance.
 */
using System;
using System.Windows;
using DeepL.ViewModels.FeaturesModal;
namespace DeepL.Views.FeaturesModal;

public class ScreenCaptureFeaturesModalPage : AbstractFeaturesModalPage<IScreenCapturePageViewModel, ScreenCapturePage>
{
    public ScreenCaptureFeaturesModalPage(IScreenCapturePageViewModel viewModel, Func<IScreenCapturePageViewModel, ScreenCapturePage> pageFactory) : base(viewModel, pageFactory)
    {
    }

    public override FrameworkElement Icon { get; } = new Icons.Scan();
}
