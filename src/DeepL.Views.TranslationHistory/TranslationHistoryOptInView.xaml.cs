/*
 * Code-behind for the opt-in dialog window. After the first render it sends the opened statistic
 * and sets the parent view model's open flag, and the first close clears that flag. On load, it
 * turns the know-more text into a link to the help centre. Any button wired to OnButtonClick
 * simply closes the window.
 */
using System;
using System.Reactive.Linq;
using System.Windows;

using DeepL.ViewModels.TranslationHistory;
using DeepL.Views.Helper;

namespace DeepL.Views.TranslationHistory
{
    public partial class TranslationHistoryOptInView
    {
        public TranslationHistoryOptInView(
            ITranslationHistoryOptInViewModel viewModel,
            ITranslationHistoryViewModel parentViewModel)
        {
            this.InitializeComponent();
            this.DataContext = viewModel;

            Observable.FromEventPattern<EventArgs>(this, nameof(this.ContentRendered))
                .Take(1)
                .Subscribe(_ =>
                {
                    viewModel.SendOpenedStatistic();
                    parentViewModel.IsTranslationHistoryOptInOpen = true;
                });
            
            Observable.FromEventPattern<EventArgs>(this, nameof(this.Closed))
                .Take(1)
                .Subscribe(_ =>
                {
                    parentViewModel.IsTranslationHistoryOptInOpen = false;
                });
            
            Observable.FromEventPattern<RoutedEventArgs>(this, nameof(this.Loaded))
                .Take(1)
                .Subscribe(_ =>
                {
                    // No style is passed here, unlike the history control, which uses its blue
                    // highlight styles.
                    this.KnowMoreText.ReplacePlaceholderWithHyperlink(
                        viewModel.CurrentTextsViewModel.CurrentTexts.translationHistory_optIn_knowMore,
                        viewModel.CurrentTextsViewModel.CurrentTexts.barMenu_support_item,
                        viewModel.VisitHelpCenterCommand,
                        null);
                });
        }

        /// <summary>
        /// Closing raises Closed, which clears the open flag and lets a pending ShowDialog call
        /// return.
        /// </summary>
        private void OnButtonClick(object sender, RoutedEventArgs e) => this.Close();
    }
}
