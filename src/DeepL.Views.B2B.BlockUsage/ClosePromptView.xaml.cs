/*
 * Code-behind for a dialog window bound to a ClosePromptViewModel that implements IClosableView so
 * that a closing handler can drive it.
 */
using System.Windows;
using DeepL.ViewModels.B2B.BlockUsage;
using DeepL.Views.Helper;

namespace DeepL.Views.B2B.BlockUsage;

public partial class ClosePromptView : Window, IClosableView
{
    public ClosePromptView(ClosePromptViewModel closePromptViewModel)
    {
        this.InitializeComponent();
        DataContext = closePromptViewModel;
    }

    /// <summary>
    /// Setting Owner before showing ties the dialog to whichever window is currently active.
    /// </summary>
    public void SetOwner(ICurrentActiveWindow activeWindow)
    {
        Owner = activeWindow.GetCurrentActiveWindow();
    }
}
