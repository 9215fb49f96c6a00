/*
 * Code-behind of the modal window, which shows one features page at a time. The constructor sorts
 * the injected pages, keeps the empty page as a fallback, and keeps only visible pages for the
 * items and for the view model's possible pages. Each SelectedPage change swaps the placeholder
 * content. Close signals or Escape close the window, and Unloaded disposes every subscription.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.FeaturesModal;

namespace DeepL.Views.FeaturesModal
{
    public partial class FeaturesModalView
    {
        /// <summary>
        /// Holds every subscription made in the constructor; it is disposed when the window
        /// unloads.
        /// </summary>
        private readonly CompositeDisposable disposables = new();

        private readonly EmptyFeaturesModalPage emptyFeaturesModalPage;

        private readonly FeaturesModalPageItems items;

        private FeaturesModalPageItem? currentShownItem;

        public FeaturesModalView(
            IFeaturesModalViewModel featuresModalViewModel,
            IEnumerable<IFeaturesModalPage> featuresModalPageList,
            IFeaturesModalPageOrder featuresModalPageOrder,
            IHaveMainScheduler haveMainScheduler)
        {
            // Pages are sorted by the index that the order service gives each identifier. OrderBy
            // is stable, so pages with equal indexes keep their injected order.
            var pages = featuresModalPageList
                .OrderBy(page => featuresModalPageOrder.DetermineIndexOfFeaturesModalPage(page.ViewModel.Identifier))
                .ToList();

            // First throws if no EmptyFeaturesModalPage was injected. The page is taken before
            // visibility filtering, so the fallback exists even when the empty page is not
            // visible.
            emptyFeaturesModalPage = pages.Where(page => page is EmptyFeaturesModalPage).Cast<EmptyFeaturesModalPage>()
                .First();

            var visiblePages = pages.Where(page => page.ViewModel.IsVisible).ToList();

            items = new FeaturesModalPageItems(featuresModalViewModel, visiblePages);

            featuresModalViewModel.SetPossiblePages(visiblePages.Select(page => page.ViewModel));

            InitializeComponent();
            DataContext = items;

            // Prepend fires one update immediately, so the initial selection is shown before any
            // property change arrives.
            featuresModalViewModel.ObserveProperty(nameof(featuresModalViewModel.SelectedPage))
                .Prepend(string.Empty)
                .Subscribe(_ => UpdatePageContent())
                .DisposeLaterBy(disposables);

            // Close runs through the main scheduler because window calls have to happen on the UI
            // thread.
            featuresModalViewModel.ObserveCloseSignals
                .ObserveOn(haveMainScheduler.MainScheduler)
                .Subscribe(_ => Close())
                .DisposeLaterBy(disposables);

            Observable.FromEventPattern(this, nameof(ContentRendered))
                .Subscribe(_ => featuresModalViewModel.SendOpenedStatistic())
                .DisposeLaterBy(disposables);

            Observable.FromEventPattern(this, nameof(Unloaded))
                .Subscribe(_ => disposables.Dispose())
                .DisposeLaterBy(disposables);
        }

        private void UpdatePageContent()
        {
            currentShownItem?.ViewModel.OnHide();

            // If the selection has no matching visible item, currentShownItem is null, so the
            // empty page's content is shown and no OnShow is called.
            currentShownItem = items.GetItemOfViewModel(items.ViewModel.SelectedPage);
            PageContentPlaceholder.Content = currentShownItem?.Content ?? emptyFeaturesModalPage.Content;

            currentShownItem?.ViewModel.OnShow();
        }

        private void FeaturesModalView_OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key is Key.Escape)
            {
                Close();
            }
        }

        private void DragArea_OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e is { ChangedButton: MouseButton.Left, ButtonState: MouseButtonState.Pressed })
            {
                DragMove();
            }
        }
    }
}
