/*
 * Opens the features modal as an owned dialog. It schedules work on the main scheduler, which
 * builds a view model from the opening source and page identifier, builds the window from that
 * view model through injected factories, and makes the active main window its owner.
 */
using System;
using System.Windows;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.FeaturesModal;
using DeepL.ViewModels.FeaturesModal.Display;
using DeepL.Views.Helper;

namespace DeepL.Views.FeaturesModal
{
    internal sealed class DisplayFeaturesModalView : IDisplayFeaturesModalView, IContainerInstance
    {
        public required Func<FeaturesModalOpenedFrom, FeaturesModalPageIdentifier, IFeaturesModalViewModel> ViewModelFactory { get; init; }

        public required Func<IFeaturesModalViewModel, FeaturesModalView> ViewFactory { get; init; }

        public required ICurrentActiveWindow CurrentActiveWindow { get; init; }

        public required IHaveMainScheduler HaveMainScheduler { get; init; }

        public void Show(FeaturesModalOpenedFrom openedFrom, FeaturesModalPageIdentifier pageIdentifier = FeaturesModalPageIdentifier.None)
        {
            // Creating the window, setting its owner and calling ShowDialog all run through the
            // main scheduler rather than directly on the caller's thread.
            HaveMainScheduler.MainScheduler.Schedule(() =>
            {
                var viewModel = ViewModelFactory(openedFrom, pageIdentifier);
                var view = ViewFactory(viewModel);
                view.Owner = CurrentActiveWindow.GetCurrentActiveMainWindow();
                view.ShowDialog();
            });
        }
    }
}
