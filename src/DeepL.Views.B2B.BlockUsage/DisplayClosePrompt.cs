/*
 * Shows the close prompt as a modal dialog. It builds a fresh view model and view, then passes
 * both to a DialogClosingHandler that displays them and runs the optional action on a positive
 * result. A private flag ignores nested calls while a prompt is open.
 */
using System;
using DeepL.ViewModels.B2B.BlockUsage;
using DeepL.Utilities.DI;

namespace DeepL.Views.B2B.BlockUsage;

public class DisplayClosePrompt(
    Func<ClosePromptViewModel> closePromptViewModelFactory,
    Func<ClosePromptViewModel, ClosePromptView> closePromptViewFactory,
    Func<ClosePromptView, ClosePromptViewModel, DialogClosingHandler> dialogClosingHandlerFactory)
    : IDisplayClosePrompt, IContainerInstance
{
    private bool isShowing;
    
    public void Show(Action? onClosingAppAction = null)
    {
        if (isShowing)
        {
            return;
        }

        try
        {
            isShowing = true;

            var viewModel = closePromptViewModelFactory();
            var view = closePromptViewFactory(viewModel);
            
            // The handler wires up the view's close and key events, so it must be created before
            // Display.
            var dialogClosingHandler = dialogClosingHandlerFactory(view, viewModel);
            dialogClosingHandler.Display(onClosingAppAction);
        }
        finally
        {
            // Cleared in finally so that an exception does not keep later prompts suppressed.
            isShowing = false;
        }
    }
}
