using System.Reactive.Linq;
using System.Windows;
using DeepL.Utilities.DI;
using DeepL.ViewModels.HiddenMenu.Display;
using DeepL.ViewModels.HiddenMenu.Experiments;
using DeepL.Views.Helper;


namespace DeepL.Views.HiddenMenu;

[RegisterTransient]
public partial class CreateWebExperimentOverrideWindow : Window
{
    public CreateWebExperimentOverrideWindow(
        ICreateWebExperimentOverrideViewModel createWebExperimentOverrideViewModel)
    {
        InitializeComponent();
        DataContext = createWebExperimentOverrideViewModel;

        // This subscription happening at window construction encodes an assumption in the code
        // (which the code consuming the view model must respect) that any ViewModel instance
        // will only ever have close requests sent during its lifetime while its associated
        // CreateWebExperimentOverrideWindow instance is still alive. This assumption holds as of now,
        // the described part of the window's lifecycle being encoded in the way the display service
        // will open and close any CreateWebExperimentOverrideWindow instance it creates.
        _ = createWebExperimentOverrideViewModel.ObserveCloseSignals.Take(1).Subscribe(_ =>
        {
            // Take(1) lets only the first close signal through, so repeated close requests from
            // the view model never close the window twice.
            this.TryClose();
        });
    }
}
