/*
 * Shows the translation history opt-in window modally and hands back the user's answer. Show
 * builds a view model and a view from it through the injected factories, parents the view to the
 * current active window, blocks in ShowDialog and then returns the view model's Response.
 */
using System;
using DeepL.Utilities.DI;

using DeepL.Views.Helper;
using DeepL.ViewModels.TranslationHistory;
using DeepL.ViewModels.TranslationHistory.Display;

namespace DeepL.Views.TranslationHistory
{
    internal class DisplayTranslationHistoryOptInDialog : IDisplayTranslationHistoryOptInDialog, IContainerInstance
    {
        private readonly ICurrentActiveWindow currentActiveWindow;
        private readonly Func<ITranslationHistoryOptInViewModel> viewModelFactory;
        private readonly Func<ITranslationHistoryOptInViewModel, TranslationHistoryOptInView> viewFactory;
        
        public DisplayTranslationHistoryOptInDialog(
            Func<ITranslationHistoryOptInViewModel> viewModelFactory,
            Func<ITranslationHistoryOptInViewModel, TranslationHistoryOptInView> viewFactory,
            ICurrentActiveWindow currentActiveWindow)
        {
            this.currentActiveWindow = currentActiveWindow;
            this.viewModelFactory = viewModelFactory;
            this.viewFactory = viewFactory;
        }

        public TranslationHistoryOptInResponse Show()
        {
            var viewModel = this.viewModelFactory();
            var view = this.viewFactory(viewModel);
            view.Owner = this.currentActiveWindow.GetCurrentWindow();
            
            // ShowDialog blocks until the window closes, so Response is read only after the user
            // has finished with the dialog.
            view.ShowDialog();
            return viewModel.Response;
        }
    }
}
