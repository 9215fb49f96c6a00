/*
 * Code-behind for the translation history list, whose data context is the history view model. Once
 * the control first loads, it rebuilds the footer and the "enable in settings" text blocks with
 * hyperlinks. It rebuilds them again on the main scheduler whenever the current localized texts
 * change, until the window closes. It also reports an item's position as its index in the list
 * view.
 */
using System;
using System.Reactive.Linq;
using System.Windows.Controls;
using System.Windows;

using DeepL.Views.Helper;
using MrMeeseeks.ResXToViewModelGenerator;
using DeepL.ViewModels.TranslationHistory;
using DeepL.Utilities.Scheduling;
using DeepL.Utilities.Extensions;
using DeepL.Views.Ui.Themes;

namespace DeepL.Views.TranslationHistory
{
    public partial class TranslationHistoryControl : ITranslationHistoryItemViewModelPositionProvider
    {
        private readonly ICurrentTextsViewModel currentTextsViewModel;
        private readonly IAppSpecificResourcesProvider appSpecificResourcesProvider;
        private readonly ITranslationHistoryViewModel translationHistoryViewModel;
        
        public static int MaxTextLines => 2;

        public TranslationHistoryControl(
            ITranslationHistoryViewModel translationHistoryViewModel,
            IHaveMainScheduler haveMainScheduler,
            ICurrentTextsViewModel currentTextsViewModel, 
            IAppSpecificResourcesProvider appSpecificResourcesProvider)
        {
            this.currentTextsViewModel = currentTextsViewModel;
            this.appSpecificResourcesProvider = appSpecificResourcesProvider;
            this.translationHistoryViewModel = translationHistoryViewModel;
            // The data context is set before InitializeComponent so that XAML bindings resolve
            // against the history view model from the start.
            DataContext = translationHistoryViewModel;
            InitializeComponent();

            // WPF can raise Loaded more than once, for example after re-parenting, so Take(1)
            // keeps a single text subscription for the control's lifetime.
            Observable.FromEventPattern<RoutedEventArgs>(this, nameof(this.Loaded))
                .Take(1)
                .Subscribe(_ =>
                {
                    // StartWith fills the texts immediately on load instead of waiting for the
                    // first language change. ObserveOn moves each update onto the main scheduler
                    // before the text blocks are touched.
                    this.currentTextsViewModel.ObserveProperty(nameof(ICurrentTextsViewModel.CurrentTexts))
                        .StartWith(nameof(ICurrentTextsViewModel.CurrentTexts))
                        .ObserveOn(haveMainScheduler.MainScheduler)
                        .Subscribe(_ => this.UpdateTexts())
                        .DisposeLaterByWindowClose(this);
                });
        }

        private void UpdateTexts()
        {
            // The "{1}" placeholder in the footer becomes the Pro history lifetime in whole days.
            // For example, a 30-day lifetime yields "30", and the try text becomes a link that
            // runs OpenProCommand.
            this.FreeFooterTextBlock.ReplacePlaceholderWithHyperlink(
                this.currentTextsViewModel.CurrentTexts.translationHistory_footer_short.Replace("{1}", this.translationHistoryViewModel.MaxTranslationHistoryItemLifetimePro.Days.ToString()),
                this.currentTextsViewModel.CurrentTexts.translationHistory_footer_try,
                this.translationHistoryViewModel.OpenProCommand,
                this.appSpecificResourcesProvider.BlueHighlightHyperlinkStyle);

            this.EnableInSettingsTextBlock.ReplacePlaceholderWithHyperlink(
                this.currentTextsViewModel.CurrentTexts.translationHistory_activate,
                this.currentTextsViewModel.CurrentTexts.app_settings_lower_case,
                this.translationHistoryViewModel.OpenSettingsCommand,
                this.appSpecificResourcesProvider.BlueHighlightHyperlinkWithoutUnderlineStyle);
        }

        /// <summary>
        /// Returns the item's index in the list view's current items, or -1 when the item is not
        /// among them.
        /// </summary>
        public int DeterminePosition(ITranslationHistoryItemViewModel item) =>
            this.TheListView.Items.IndexOf(item);
    }
}
