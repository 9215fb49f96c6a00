/*
 * Backs the view shown when Mini DeepL is blocked for legal reasons. It exposes localized texts
 * and a command that opens the restricted territories site and then closes the window.
 */
using System.Windows.Input;
using DeepL.Models.ContextualPopup;
using DeepL.Models.Statistics.Domain;
using DeepL.Utilities.DI;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.Helper;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.MiniDeepL;

public interface IMiniDeepLBlockedForLegalReasonsViewModel
{
    ICurrentTextsViewModel CurrentTextsViewModel { get; }
    ICommand LearnWhyCommand { get; }
}

internal sealed class MiniDeepLBlockedForLegalReasonsViewModel : ViewModelBase, IMiniDeepLBlockedForLegalReasonsViewModel, IScopeInstance
{
    /// <summary>
    /// Required and set through an object initializer, separately from the constructor's
    /// dependencies.
    /// </summary>
    public required ICurrentTextsViewModel CurrentTextsViewModel { get; init; }

    /// <inheritdoc />
    public ICommand LearnWhyCommand { get; }

    public MiniDeepLBlockedForLegalReasonsViewModel(
        IMiniDeepLViewModel miniDeepLViewModel,
        IDisplayExternalSites displayExternalSites)
    {
        LearnWhyCommand =
            new SimpleCommand(
                () =>
                {
                    // Tells the site which page was showing: File maps to the files page kind, and
                    // any other page, or no selected page at all, maps to the text page kind.
                    displayExternalSites.ShowRestrictedTerritoriesSite(miniDeepLViewModel.SelectedPage?.Identifier == ContextualPopupPageIdentifier.File
                        ? ViewOpenedKind.MiniDeepLFilesTranslationPage
                        : ViewOpenedKind.MiniDeepLTextTranslationPage);
                    // This overload sends no close statistic; only the window view model's private
                    // reason-taking overload does that.
                    miniDeepLViewModel.CloseWindow();
                });
    }
}
