/*
 * Dialog view model that holds its result and a closing handler and is notified when its view
 * closes.
 */
namespace DeepL.ViewModels.B2B.BlockUsage;

public interface IClosableViewModel
{
    DialogResult Result { get; }

    IDialogClosingHandler ResultHandler { get; set; }

    void OnViewClosing();
}
