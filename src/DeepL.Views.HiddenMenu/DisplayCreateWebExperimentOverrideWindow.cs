/*
 * Opens the create-override window as a modal dialog and returns the result its view model holds.
 * Show makes one view model, passes that same instance to the window factory, and sets the
 * currently active window as owner.
 */
using DeepL.Utilities.DI;
using DeepL.ViewModels.HiddenMenu.Display;
using DeepL.ViewModels.HiddenMenu.Experiments;
using DeepL.Views.Helper;


namespace DeepL.Views.HiddenMenu;

[RegisterSingle]
internal sealed class DisplayCreateWebExperimentOverrideWindow
    : IDisplayCreateExperimentOverrideWindow, IContainerInstance
{
    public required Func<ICreateWebExperimentOverrideViewModel> ViewModelFactory { get; init; }

    public required Func<ICreateWebExperimentOverrideViewModel, CreateWebExperimentOverrideWindow>
        ViewFactory
    { get; init; }

    public required ICurrentActiveWindow CurrentActiveWindow { get; init; }


    public CreateWebExperimentOverrideResult Show()
    {
        var viewModel = ViewModelFactory.Invoke();

        var window = ViewFactory.Invoke(viewModel);

        window.Owner = CurrentActiveWindow.GetCurrentActiveWindow();

        _ = window.ShowDialog();

        // Read only after ShowDialog returns, when the dialog has closed.
        return viewModel.Result;
    }
}
